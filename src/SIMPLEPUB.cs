/*
 * At start, shows an ad with about a 30% chance if one is ready. ShowAd shows one on demand.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class SIMPLEPUB : MonoBehaviour {

    public int Lott;

    private void Start()
    {
        Invoke("LOTPUB",0);
    }

    public void ShowAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }


    void LOTPUB ()
    {      
            // Values run from 1 to 99, so 30 of the 99 outcomes trigger an ad.
            Lott = Random.Range(1,100);
            Invoke("LOTAFFICHE",0);

    }

    void LOTAFFICHE()
    {
        if (Lott <= 30 && Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
