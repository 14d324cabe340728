// Stand-in for the ad service that the game loads (UnityEngine.Advertisements), written from what
// src/ calls: it always has an ad at hand and prints one line where the service would show one.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => true;

        public static void Show() => Console.WriteLine("Advertisement.Show: an ad is shown");
    }
}
