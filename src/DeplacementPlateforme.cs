/*
 * Moves a platform between PLACEA and PLACEB at vit units per second. Update steps toward
 * whichever point its flags select, and entering a trigger named A or B flips the flags.
 * MoveTowards stops exactly on the target, so the platform stays there until a trigger switches
 * it.
 */
using UnityEngine;

public class DeplacementPlateforme : MonoBehaviour {

    public GameObject PLACEA;
    public GameObject PLACEB;
    public int MovingToPlaceB;
    public int MovingToPlaceA;
    public int vit;
    Vector3 currentVelocity;
    public Vector3 JOE;
    float lockPos = 90.0f;    // Nombre en degré
    float smoothTime = 1.5f;    // Temps du delai


    public void Awake()
    {
      
    }



    void Start () {

       

    }

    void Update () {

       
       
        // If both flags are 1, both steps run each frame.
        if (MovingToPlaceB == 1)
            transform.position = Vector3.MoveTowards(transform.position, PLACEB.transform.position, Time.deltaTime * vit);
        if (MovingToPlaceA == 1)
            transform.position = Vector3.MoveTowards(transform.position, PLACEA.transform.position, Time.deltaTime * vit);

          
        
        
        
    }
    void OnTriggerEnter2D(Collider2D coll)
    {




        if (coll.gameObject.name == "A")

        {
            MovingToPlaceB = 1;
            MovingToPlaceA = 0;
          



        }

        if (coll.gameObject.name == "B")

        {
            MovingToPlaceB = 0;
            MovingToPlaceA = 1;



        }



    }
}
