/*
 * Gives the object's Rigidbody2D the fixed velocity pipeVelocity at start and destroys the object
 * delay seconds later.
 */
using UnityEngine;


public class fantomedeplacement : MonoBehaviour
{
    public int delay;
    public Vector3 pipeVelocity = new Vector3();

   

    void Start()
    {
       
        GetComponent<Rigidbody2D>().velocity = pipeVelocity;

        Destroy(gameObject, delay);

    }

    void Update()
    {



    }

}
