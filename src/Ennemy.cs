/*
 * Runs one enemy. It chases and faces the HERO-tagged object within a distance band and plays
 * attack and death animations. It loses health from sword contact, BOULEMORT objects and traps.
 * Health is the per-enemy HPENNEMY, but AttackState, CONTACT and the damage amounts are static and
 * so shared by every enemy. Callbacks only change health and flags, and Update reads them each
 * frame to remove health-bar pieces, start the death sequence and move.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;
using System;

public class Ennemy : MonoBehaviour
{

    public TextMesh HealthText;
    /// <summary>
    /// Static, so every enemy starts from the same value; Start copies it into HPENNEMY, which is
    /// what damage lowers.
    /// </summary>
    public static int currentHealth = 100;

    public static int CONTACT;
    public int contact;

    public GameObject HealthBar25;
    public GameObject HealthBar50;
    public GameObject HealthBar75;
    public GameObject HealthBar100;

    public int HPENNEMY;
    private bool joueuvu1;

    


    public GameObject joueur1;
    public float vitessemouvement1 = 1f;
    public float SpeedMultiplier = 1;
    private Animator Anim;
    public static int AttackState;


    public Transform target;
    public GameObject Situation;
    public GameObject GiclerSang;
    public Transform GiclerSangrtation;
    public Transform GiclerSangemplacement;
    
    public int mort;
    public int SS;

    public AudioClip shootSound;
    AudioSource source;
    private float volLowRange = 0.5f;
    private float volHighRange = 1.0f;



    public GameObject MANAOBJET;
    public Transform MANAEMPLACEMENT;
    public Transform MANArotation;

    public GameObject Fantome1;
    public GameObject Fantome2;
    public Transform fantomeEMPLACEMENT;
    public int Fantomelotteries;

    
    public int MANAMORT;

    public static int DegatRecuHero;
    public static int DegatRecuEnnemy;
    public int couprecu;
    // Use this for initialization
    void Awake()
    {
        source = GetComponent<AudioSource>();
        Anim = GetComponent<Animator>();

    }

    void Start()
    {
        DegatRecuEnnemy = 20;
        DegatRecuHero = 10;

        MANAMORT = 0;


        joueur1 = GameObject.FindGameObjectWithTag("HERO");
        HPENNEMY = currentHealth;
        AttackState = 0;
        SS = 0;
        CONTACT = contact;
        // Runs DEGATS every half second; damage lands only on ticks where the sword is still
        // inside the trigger.
        InvokeRepeating("DEGATS", 0f, 0.5f);



    }

    void OnTriggerEnter2D(Collider2D coll)
    {



        

        if (coll.gameObject.tag == "EPEE")
        {
            // Entering the sword trigger hits once immediately; further hits come from the
            // repeating DEGATS ticks until OnTriggerExit2D clears couprecu.
            couprecu = 1;
            DEGATS();


        }

        if (coll.gameObject.tag == "BOULEMORT")
        {
            
                // Applied with no other condition; four hits take 100 health to 0.
                HPENNEMY -= 25;

              
                 Destroy(coll.gameObject);
            
           
           

        }







    }
    void OnTriggerExit2D(Collider2D coll)
    {



        if (coll.gameObject.tag == "EPEE")
        {
            couprecu = 0;


        }



    }
    void MANABALLE()
    {
        // Range(0, 100) on ints gives 0 to 99, so values 0–50 (51 of 100) pick Fantome1 and 51–99
        // pick Fantome2.
        Fantomelotteries = UnityEngine.Random.Range(0, 100);
        if (MANAMORT == 1 && Fantomelotteries <= 50)
        {
            Instantiate(MANAOBJET, MANAEMPLACEMENT.position, MANArotation.rotation);
            Instantiate(Fantome1, fantomeEMPLACEMENT.position, fantomeEMPLACEMENT.rotation);
        }

        if (MANAMORT == 1 && Fantomelotteries > 50)
        {
            Instantiate(MANAOBJET, MANAEMPLACEMENT.position, MANArotation.rotation);
            Instantiate(Fantome2, fantomeEMPLACEMENT.position, fantomeEMPLACEMENT.rotation);
        }

        MANAMORT = 0;

    }


    void OnCollisionEnter2D(Collision2D coll)
    {

        if (coll.gameObject.tag == "MORT")
        {
            // Removed at once, with no death animation or drop.
            Destroy(gameObject);





        }

        if (coll.gameObject.tag == "PIEGES")
        {
            HPENNEMY = 0;





        }






        if (coll.gameObject.tag == "HERO")
        {

            if (PlatformerCharacter2D.Sattaque == 1)



            {
                // Destroy takes effect after this frame, so contact and atk1 below still run for
                // this collision.
                Instantiate(MANAOBJET, MANAEMPLACEMENT.position, MANArotation.rotation);

                Instantiate(GiclerSang, GiclerSangemplacement.position, GiclerSangrtation.rotation);

                Destroy(gameObject);

            }


            contact = 1;

            atk1();







        }



    }

    void atk1()
    {

        AttackState = 1;
        Anim.SetBool("course", false);
        Anim.SetBool("Atk", true);
    }

    void OnCollisionExit2D(Collision2D coll)
    {

        if (coll.gameObject.tag == "HERO")
        {

            // AttackState is static, so leaving contact clears it for every enemy.
            AttackState = 0;
            contact = 0;
            SS = 0;



        }



    }





    void DEGATS()
    {
        Debug.Log("DEGATS");
        // With DegatRecuEnnemy at 20, an enemy at 100 health needs five landed hits to reach 0.
        if (HPENNEMY > 0 && Dégatennemy.perteE == 1 && couprecu == 1 && PlatformerCharacter2D.attaque == 1 && PlatformerCharacter2D.INVISIBILITY == 0)
        {

            HPENNEMY -= DegatRecuEnnemy;
            Debug.Log("PERTEVIEhp");

        }
    }









    void Update()

    {
        if (Switchcamera.whichCamera == 2)
        {
            Situation.SetActive(true);
        }
        if (Switchcamera.whichCamera == 1)
        {
            Situation.SetActive(false);

        }



        // Thresholds are inclusive and cumulative: at 50 health HealthBar100 and HealthBar75 are
        // gone, and at 0 all four are gone.
        if (HPENNEMY <= 75)
        {

            Destroy(HealthBar100);


        }
        if (HPENNEMY <= 50)
        {

            Destroy(HealthBar75);


        }
        if (HPENNEMY <= 25)
        {

            Destroy(HealthBar50);


        }
        if (HPENNEMY <= 0)
        {

            Destroy(HealthBar25);


        }


        if (HPENNEMY <= 0)
        {

            MANAMORT = 1;

            mort = 1;
            Anim.SetBool("course", false);
            Anim.SetBool("Atk", false);
            Anim.SetBool("Dead", true);

            // MANABALLE and destruction both wait three seconds, leaving time for the Dead
            // animation.
            Invoke("MANABALLE", 3f);

            Destroy(gameObject, 3f);
            AttackState = 0;


        }


        if (getDistance() <= 2 && HPENNEMY > 0)
        {
            atk1();

        }





        // A distance of exactly 20 matches neither branch, so joueuvu1 keeps its previous value.
        if (getDistance() > 2 && getDistance() < 20 && HPENNEMY > 0 && PlatformerCharacter2D.INVISIBILITY == 0)
        {
            joueuvu1 = true;
            Anim.SetBool("course", true);



            Vector2 versJoueur = joueur1.transform.position - transform.position;
            float degres = Mathf.Atan2(0, versJoueur.x) * Mathf.Rad2Deg;
            // Only the hero's side counts, applied as Y rotation: a hero to the left (180°)
            // flips the sprite, one to the right (0°) leaves it unflipped.
            transform.rotation = Quaternion.Euler(0, degres, 0);







        }else
        if (getDistance() > 20 && HPENNEMY > 0 && PlatformerCharacter2D.INVISIBILITY == 0)
        {
            joueuvu1 = false;
            Anim.SetBool("course", false);

        }
        



        // Chasing also stops while the hero is invisible, even if joueuvu1 is still true.
        if (joueuvu1 == true && mort == 0 && PlatformerCharacter2D.INVISIBILITY == 0)
        {
           transform.position = Vector3.MoveTowards(transform.position, joueur1.transform.position, Time.deltaTime * vitessemouvement1 * SpeedMultiplier);
        }

    }

    /// <summary>
    /// joueur1 comes from the HERO-tag lookup in Start, so a HERO-tagged object must exist when the
    /// enemy starts.
    /// </summary>
    float getDistance()
    {
        return Vector3.Distance(joueur1.transform.position, transform.position);
    }





}
