using UnityEngine;


namespace UnityStandardAssets.Copy._2D {
    /// <summary>
    /// The hero's script, and its state that the enemies, shots and traps read.
    /// </summary>
    public class PlatformerCharacter2D : MonoBehaviour {

        /// <summary>
        /// The hero's health. Enemies only shoot at and hurt a hero whose Vie is above 0.
        /// </summary>
        public static int Vie = 100;
        public static int attaque;
        public static int Sattaque;
        public static int INVISIBILITY;
        public static bool m_FacingRight = true;
    }
}
