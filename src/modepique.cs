/*
 * Toggles the pique object on and off every temps seconds, starting one second after Start; MODE 0
 * means the next tick shows it.
 */
using UnityEngine;

public class modepique : MonoBehaviour
{
    public GameObject pique;
    public float temps;
    public int MODE;
   


    void Start()
    {
      
        InvokeRepeating("Mode", 1, temps);
    }

  

    void Mode()
    {
        if (MODE == 0)
        {
            pique.SetActive(true);
            MODE = 1;
        }
        else
        {
            pique.SetActive(false);
            MODE = 0;

        }

    }
    void Update()
    {

        
    }
}
