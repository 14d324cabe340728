/*
 * Moves an object between PLACEA and PLACEB, heading toward A first, with triggers named A and B
 * flipping the direction. A trigger from an object named HERO schedules Death 1.25 seconds later.
 * Death spawns Ennemy1 at En1 and Ennemy2 at En2 and destroys this object.
 */
using UnityEngine;

public class Lumierefind : MonoBehaviour
{

    public GameObject PLACEA;
    public GameObject PLACEB;


    public GameObject Ennemy1;
    public Transform En1;

    public GameObject Ennemy2;
    public Transform En2;


    public int MovingToPlaceB;
  public  int MovingToPlaceA;
    public int vit;
    Vector3 currentVelocity;
    public Vector3 JOE;
    float lockPos = 90.0f;    // Nombre en degré
    float smoothTime = 1.5f;    // Temps du delai


    public void Awake()
    {
        
    }



    void Start()
    {

       
        // Only MovingToPlaceA is set, so MovingToPlaceB keeps its Inspector value.
        MovingToPlaceA = 1;

    }

    void Update()
    {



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

        // This matches by object name rather than by tag, unlike the HERO checks in the other
        // scripts.
        if (coll.gameObject.name == "HERO")
        {
            Invoke("Death",1.25f);
            





        }


    }
    void Death()
    {
        Instantiate(Ennemy1, En1.position, En1.rotation);
        Instantiate(Ennemy2, En2.position, En2.rotation);

        Destroy(gameObject);
    }
}
