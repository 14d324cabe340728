/*
 * Runs a three-step door with enter as its state. The hero's first entry hides fermerobj (0 to 1),
 * and leaving shows it again (1 to 2). Any later entry hides both fermerobj and detruitobjet.
 */
using UnityEngine;

public class ouvertfermer : MonoBehaviour {
    public GameObject fermerobj;
    public GameObject detruitobjet;
    public int enter;
    void Start () {
	
	}


    


    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "HERO" && enter == 0)
        {
            enter = 1;
            fermerobj.SetActive(false);

        }

        if (coll.gameObject.name == "HERO" && enter == 2)
        {
           

            detruitobjet.SetActive(false);
            fermerobj.SetActive(false);
        }



    }
    void OnTriggerExit2D(Collider2D coll)

    {
        if (coll.gameObject.name == "HERO" && enter == 1)
        {
            enter = 2;
            fermerobj.SetActive(true);

        }


    }


    // Update is called once per frame
    void Update () {
	
	}
}
