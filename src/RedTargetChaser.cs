using UnityEngine;

public class RedTargetChaser : MonoBehaviour
{

    private int vie2 = 100;
    private bool joueuvu2 = false;
    public  GameObject joueur2;
    public int Lotterie2;
    public float vitessemouvement2 = 1;
    public Vector3 pipeVelocity = new Vector3(); 
    public int Vitality;

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("LOTE2",0,1);
       

    }

    void LOTE()
    {
        joueur2 = GameObject.FindGameObjectWithTag("ROUGE");
    }

    void LOTE2()
    {
        // Rerolled every second. Damage per hit is 0 to 29 because the upper bound is excluded, so
        // at least four hits are needed.
        Lotterie2 = Random.Range(0, 30);
    }

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "ROUGE")
        {
            vie2 = vie2 - Lotterie2;

            GetComponent<Rigidbody>().velocity = pipeVelocity;
            Invoke("LOTE", 1);
        }

        // Checked on every collision, not only ROUGE hits.
        if (vie2 <= 0)
        {
            Destroy(gameObject);
        }
    }


    // Update is called once per frame
    void Update()
    {
        joueur2 = GameObject.FindGameObjectWithTag("ROUGE");
        // Any distance under 10000 counts as seen, and once seen the chase never stops.
        if (getDistance() < 10000)
        {
            joueuvu2 = true;    
        }
        if (joueuvu2 == true)
        {
            // Moves vitessemouvement2 × 10 units per second, e.g. 10 at the default of 1.
            transform.position = Vector3.MoveTowards(transform.position, joueur2.transform.position, Time.deltaTime * vitessemouvement2 * 10);
            transform.LookAt(joueur2.transform.position);
        }


    }
    private float getDistance()
    {
        return Vector3.Distance(joueur2.transform.position, transform.position);

    }
}
