/*
 * Counts landings on SOL-tagged colliders and destroys the object shortly after the max-th
 * landing.
 */
using UnityEngine;

public class Ballerebond : MonoBehaviour {
    public  int Toucher;
    public int max;
    void Start () {
       
    }
    void OnCollisionEnter2D(Collision2D coll)
    {

        if (coll.gameObject.tag == "SOL")
        {

        
            Toucher++;
            if (Toucher >= max)
            {
                // With max 3, the third landing schedules destruction 0.2 seconds later.
                Destroy(gameObject,0.2f);
              
            }

            


        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
