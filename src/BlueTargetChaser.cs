/*
 * Enemy that chases the object tagged BLEU. Each time it collides with that object, it loses a
 * random amount from its 100 health, and it destroys itself at zero or below.
 */
using UnityEngine;

public class BlueTargetChaser : MonoBehaviour
{

    private int vie1 = 100;
    private bool joueuvu1 = false;
    public  GameObject joueur1;
    public int Lotterie1;
    public float vitessemouvement1 = 1;
    public Vector3 pipeVelocity = new Vector3(); 
    public int Vitality;

    // Use this for initialization
    void Start()
    {
        // Starting at once, the damage roll is refreshed once per second.
        InvokeRepeating("LOTE1",0,1);
       

    }

    void LOTE()
    {
        joueur1 = GameObject.FindGameObjectWithTag("BLEU");
    }

    void LOTE1()
    {
        // Integer Random.Range excludes the maximum, so a hit removes 0 to 29 health. Killing it
        // therefore takes at least four hits, since three hits remove at most 87.
        Lotterie1 = Random.Range(0, 30);
    }

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "BLEU")
        {
            vie1 = vie1 - Lotterie1;

            GetComponent<Rigidbody>().velocity = pipeVelocity;
            Invoke("LOTE", 1);
        }

        // This check runs after every collision, but health only drops on BLEU hits.
        if (vie1 <= 0)
        {
            Destroy(gameObject);
        }
    }


    // Update is called once per frame
    void Update()
    {
        joueur1 = GameObject.FindGameObjectWithTag("BLEU");
        if (getDistance() < 10000)
        {
            joueuvu1 = true;    
        }
        // Once the target has come within 10000 units, the flag stays true, so chasing never
        // stops. Speed is vitessemouvement1 × 10 units per second, for example 10 with the default
        // of 1.
        if (joueuvu1 == true)
        {
            transform.position = Vector3.MoveTowards(transform.position, joueur1.transform.position, Time.deltaTime * vitessemouvement1 * 10);
            transform.LookAt(joueur1.transform.position);
        }


    }
    private float getDistance()
    {
        return Vector3.Distance(joueur1.transform.position, transform.position);

    }
}
