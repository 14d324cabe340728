/*
 * Switches between two cameras through the static whichCamera, which every instance shares. Mode 2
 * freezes time, hides five buttons and shows camera2. Mode 1 restores normal time, shows the
 * buttons again and uses camera1. CameraChange flips the mode, and Update applies the matching
 * camera every frame.
 */
using UnityEngine;
 

namespace UnityStandardAssets.Copy._2D {
    public class Switchcamera : MonoBehaviour {

        public Camera camera1;
        public Camera camera2;
        public static int whichCamera = 1;

        public GameObject bouton1 ;
        public GameObject bouton2 ;
        public GameObject bouton3 ;
        public GameObject bouton4 ;
        public GameObject bouton5 ;


        // Use this for initialization
        void Start () {
        }
       
        /// <summary>
        /// Any value other than 1 is treated as mode 2, so this call switches back to mode 1.
        /// </summary>
        public void CameraChange() {
            if (whichCamera == 1) {
                whichCamera = 2;
                Time.timeScale = 0 ;
                bouton1.SetActive(false);
                bouton2.SetActive(false);
                bouton3.SetActive(false);
                bouton4.SetActive(false);
                bouton5.SetActive(false);

        } else {
                whichCamera = 1;
                Time.timeScale = 1 ;
                bouton1.SetActive(true);
                bouton2.SetActive(true);
                bouton3.SetActive(true);
                bouton4.SetActive(true);
                bouton5.SetActive(true);
            }
        }

        void Update() {
            // The cameras are switched here rather than in CameraChange, so a change takes effect
            // on the next Update. Mode 1 also logs a message every frame.
            if (whichCamera == 1) {
                print("i'm in 1");
                camera1.GetComponent<Camera>().enabled = true;
                camera2.GetComponent<Camera>().enabled = false;
            }
            if (whichCamera == 2) {

                // Setting timeScale to 0 again each frame in mode 2 keeps time frozen, even if
                // other code changes it.
                Time.timeScale = 0 ;
                camera1.GetComponent<Camera>().enabled = false;
                camera2.GetComponent<Camera>().enabled = true;
            }
        }
    }
}
