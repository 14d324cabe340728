using UnityEngine;

public class Piegesdestruction : MonoBehaviour {
    public float temps = 1.5f;

    // Use this for initialization
    void Start () {
	
	}
	
	void OnCollisionEnter2D(Collision2D coll)

    {
        if (coll.gameObject.tag == "HERO")
        {

            // The trap breaks temps seconds after the hero lands; each later touch asks again, but
            // it is destroyed only once.
            Destroy(gameObject, temps);





        }


    }
    // Update is called once per frame
    void Update () {
	
	}
}
