/*
 * Runs an archer enemy that shoots arrows on a timer, acts by distance band and loses health to
 * hero attacks and BOULEMORT projectiles. Health lives in HPENNEMY, copied from the shared
 * currentHealth at start. Shooting is gated by OKTIR triggers and by the atk flag that Update sets
 * each frame. On death the archer stops shooting, schedules a mana drop through MANABALLE and is
 * destroyed after three seconds. A super attack on contact removes it at once with a mana drop and
 * a blood effect.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;

public class VieArcher : MonoBehaviour {

	public static int currentHealth = 100;
	public int contact;
	public GameObject HP25;
	public GameObject HP50;
	public GameObject HP75;
	public GameObject HP100;
	public int HPENNEMY;
	bool joueuvu1;
	public GameObject joueur1;
	public Transform target;
	public static int ATK;
	public int atk;
	public GameObject GiclerSang;
	public Transform GiclerSangrtation;
	public Transform GiclerSangemplacement;
	public int mort;
	public int SS;

	public AudioClip shootSound;
	AudioSource source;

	public GameObject Situation;

	//ANIMER
	private Animator Anim;

	public GameObject MANAOBJET;
	public Transform MANAEMPLACEMENT;
	public Transform MANArotation;

	public GameObject Fleche;
	public Transform FlecheEMPLACEMENT;
	public int Heroarrive;
	public int MANAMORT;

	public float vitessemouvement1 = 1f;
	public static int OKTIRR;
	public int OKTIR;
	public int Rechargement;
	float volLowRange = .5f;
	float volHighRange = 1f;
	public Vector3 pipeVelocityG = new Vector3();
	public Vector3 pipeVelocityD = new Vector3();

	void Awake() {
		source = GetComponent<AudioSource>();
		Anim = GetComponent<Animator>();
	}

	void Start () {
		// The statics are copied from the fields once here; later changes to OKTIR or atk are not
		// mirrored into them.
		OKTIRR = OKTIR;
		Heroarrive = 0;
		MANAMORT = 0;
		joueur1 = GameObject.FindGameObjectWithTag("HERO");
		HPENNEMY = VieArcher.currentHealth;
		ATK = atk;
		SS = 0;
		// TIR is checked after 1 second and then every 1.5 seconds.
		InvokeRepeating ("TIR", 1.0f, 1.5f);
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "OKTIR")
		{
			
			// Shooting is allowed only while the archer is inside an OKTIR-tagged trigger.
			OKTIR = 1;
			
		}
		if (coll.gameObject.tag == "BOULEMORT")
		{
			
			HPENNEMY -= 25;
			Destroy (coll.gameObject);	
			
		}
	}
	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "OKTIR")
		{
			
			OKTIR = 0;
			
		}
	}
	
	void RECULE(){
		if (HPENNEMY > 0) {
			Anim.SetBool("course", true);
			if (PlatformerCharacter2D.m_FacingRight) {
				GetComponent<Rigidbody2D>().velocity=pipeVelocityG;
			}
			if (!PlatformerCharacter2D.m_FacingRight) {
				GetComponent<Rigidbody2D>().velocity=pipeVelocityD;
			}
		}
	}
	
	public void TIR() {
		if (atk == 1 && OKTIR == 1 && PlatformerCharacter2D.Vie > 0 && HPENNEMY > 0 && PlatformerCharacter2D.INVISIBILITY==0) {
			Anim.SetTrigger ("atk1");
			Debug.Log("TIR");
			
			// Each shot plays at a random volume between 0.5 and 1.
			float vol = UnityEngine.Random.Range(volLowRange, volHighRange);
			source.PlayOneShot(shootSound, vol);
			
			Instantiate (Fleche, FlecheEMPLACEMENT.position, FlecheEMPLACEMENT.rotation);
			Debug.Log("TIR2");
		}
	}
	void MANABALLE(){
		if (MANAMORT == 1)
		{Instantiate (MANAOBJET, MANAEMPLACEMENT.position, MANArotation.rotation);
		}
		MANAMORT = 0;
	}
	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag=="MORT")
		{
			Destroy (gameObject);	
		}
		if (coll.gameObject.tag == "HERO")
		{
			if (PlatformerCharacter2D.Sattaque == 1) {
				Instantiate (MANAOBJET, MANAEMPLACEMENT.position, MANArotation.rotation);
				Instantiate (GiclerSang, GiclerSangemplacement.position, GiclerSangrtation.rotation);
				// Destroy takes effect after the current frame, so the rest of this handler still
				// runs.
				Destroy (gameObject);
				
			}
			SS = 5;
			Anim.SetBool("course", false);
			contact = 1;
			atk = 1;
			Debug.Log ("Contact1");
			Debug.Log("DEGATS");
			
			
		}
	}
	void OnCollisionExit2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "HERO")
		{
			SS = 0;
			contact = 0;
			
			
		}
	}
	// Update is called once per frame
	void Update () {
		
		if (Switchcamera.whichCamera == 2) {
			Situation.SetActive (true);	
		}
		if (Switchcamera.whichCamera == 1) {
			Situation.SetActive (false);	
		}
		if (HPENNEMY <= 75)
			Destroy(HP100);
		
		if (HPENNEMY <= 50)
			Destroy(HP75);
		
		if (HPENNEMY <= 25)
			Destroy(HP50);
		
		if (HPENNEMY <= 0)
			Destroy(HP25);
		// This repeats every frame of contact during an attack: at 25 per frame, 100 health is
		// gone in four frames.
		if (PlatformerCharacter2D.attaque == 1 && contact == 1&& PlatformerCharacter2D.INVISIBILITY==0) {
			HPENNEMY -= 25;
		}
		
		
		// Setting mort freezes the distance bands, and OKTIR 0 stops further shots; these calls
		// are re-issued each frame until the deferred Destroy removes the archer.
		if (HPENNEMY <= 0)
		{
			Anim.SetBool("Dead", true);
			MANAMORT = 1;
			mort = 1;
			Anim.SetBool("course", false);
			Anim.SetBool("Atk", false);
			OKTIR = 0;
			Invoke ("MANABALLE", 3);
			Destroy (gameObject, 3);
			
		}
		
		
		
		// Below 5 units the archer stands still, stays eligible to shoot, and RECULE sets its
		// velocity from the hero's facing.
		if (getDistance () < 5 && mort == 0 && PlatformerCharacter2D.INVISIBILITY==0) 
		{
			Heroarrive = 1;
			joueuvu1 = false;	
			Anim.SetBool("course",false);
			atk = 1;
			Invoke ("RECULE", 0);
			
		}
		// Distances of exactly 5, 8 or 13 match no band and keep the previous frame's state.
		if (getDistance () > 5 && getDistance () < 8 && mort == 0 && PlatformerCharacter2D.INVISIBILITY==0) 
		{	
			joueuvu1 = false;
			Anim.SetBool("course",false);
			atk = 1;
		}
		
		if (getDistance () > 8 && getDistance () < 13 && mort == 0 && PlatformerCharacter2D.INVISIBILITY==0) 
		{
			joueuvu1 = true;
			Anim.SetBool("course",true);
			atk = 1;
			Vector2 versJoueur = joueur1.transform.position - transform.position;
			float degres = Mathf.Atan2(0,versJoueur.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.Euler(0,degres,0);
			
		}
		
		// Beyond 13 units atk drops to 0, so TIR stops firing.
		if (getDistance () > 13 && mort == 0 && PlatformerCharacter2D.INVISIBILITY==0) 
		{
			atk = 0;
			joueuvu1 = false;
			Anim.SetBool("course",false);
			Anim.SetBool("TIR",true);
			
		}
		
		if (joueuvu1 && mort == 0 && HPENNEMY > 0 && PlatformerCharacter2D.INVISIBILITY==0) 
		{
			// Chase speed is vitessemouvement1 times deltaTime, e.g. 1 × 0.02 = 0.02 units per
			// frame.
			transform.position = Vector3.MoveTowards (transform.position, joueur1.transform.position, Time.deltaTime * vitessemouvement1 * 1);
			
		}
		
		
		
	}
	
	private float getDistance()
	{
		return Vector3.Distance(joueur1.transform.position, transform.position);
	}
	
	
	
}
