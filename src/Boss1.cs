/*
 * Runs a ranged boss that loses health to the hero's sword and fires a seven-projectile volley on
 * a timer. Depending on distance it retreats from, holds against or chases the hero. Update sets
 * the tir flag that the repeating TIRBOULEMORT call reads, so the distance band decides whether
 * each volley fires. At zero health the boss hides PorteFin and is destroyed three seconds later.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;

public class Boss1 : MonoBehaviour {

	/// <summary>
	/// Starting health copied into vie; at 100, each 25 points lost removes one bar piece.
	/// </summary>
	public static int heal = 100;
	private Animator Anim;
	public Transform target;
	public  int vie;
	bool joueuvu1;
	public float vitessemouvement1 = 1f;
	public GameObject joueur1;

	public int Lotterie1;
	public Vector3 pipeVelocity = new Vector3();
	public Vector3 pipeVelocityG = new Vector3();
	public Vector3 pipeVelocityD = new Vector3();
	public int vit;

	public GameObject HP25;
	public GameObject HP50;
	public GameObject HP75;
	public GameObject HP100;
	public GameObject PorteFin;

	//LANCEMENT BALLE
	
	public GameObject TIR1;
	public Transform TIR1EMPLACEMENT;
	public GameObject TIR2;
	public Transform TIR2EMPLACEMENT;
	public GameObject TIR3;
	public Transform TIR3EMPLACEMENT;
	public GameObject TIR4;
	public Transform TIR4EMPLACEMENT;
	public GameObject TIR5;
	public Transform TIR5EMPLACEMENT;
	public GameObject TIR6;
	public Transform TIR6EMPLACEMENT;
	public GameObject TIR7;
	public Transform TIR7EMPLACEMENT;
	public int tir;
	public int degatsrecu;
	void Start () {
		vie = heal;
		Anim= GetComponent<Animator>();
		joueur1 = GameObject.FindGameObjectWithTag("HERO");
		
		// First volley check after 1 second, then every 1.25 seconds while the boss exists.
		InvokeRepeating ("TIRBOULEMORT", 1.0f, 1.25f);

		
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag=="EPEE")
		{
			degatsrecu=1;
			Debug.Log("eppeboss");
			DEGATS();
		}
	}
	void OnTriggerExit2D(Collider2D coll)
	{
		if(coll.gameObject.tag=="EPEE")
		{
			degatsrecu=0;
		}
	}
	
	void OnCollisionEnter (Collision coll)
	{
	}
	void TIRBOULEMORT(){

		
		// A volley needs the boss alive and tir set by Update; each prefab is spawned at its own
		// emplacement's position and rotation.
		if (vie > 0 && tir==1) {
			Instantiate (TIR1, TIR1EMPLACEMENT.position, TIR1EMPLACEMENT.rotation);
			Instantiate (TIR2, TIR2EMPLACEMENT.position, TIR2EMPLACEMENT.rotation);
			Instantiate (TIR3, TIR3EMPLACEMENT.position, TIR3EMPLACEMENT.rotation);
			Instantiate (TIR4, TIR4EMPLACEMENT.position, TIR4EMPLACEMENT.rotation);
			Instantiate (TIR5, TIR5EMPLACEMENT.position, TIR5EMPLACEMENT.rotation);
			Instantiate (TIR6, TIR6EMPLACEMENT.position, TIR6EMPLACEMENT.rotation);
			Instantiate (TIR7, TIR7EMPLACEMENT.position, TIR7EMPLACEMENT.rotation);
		}
		
	}
	
	
	void DEGATS()
	{
		Debug.Log("DEGATSboss");
		// Counts only while the sword is inside the trigger, the hero is attacking and visible,
		// and vie is not yet negative.
		if (vie >= 0 && degatsrecu==1 && PlatformerCharacter2D.attaque==1 && PlatformerCharacter2D.INVISIBILITY==0)
		{
			vie-=Ennemy.DegatRecuEnnemy;
			Debug.Log("PERTEVIEhpboss");
		}
	}
	void Dead (){
		
		Anim.SetBool("Dead",true);	
		
	}
	
	
	
	void RECULE(){
		
		if (vie > 0) {
			Anim.SetBool("course", true);
			if (PlatformerCharacter2D.m_FacingRight) {
				GetComponent<Rigidbody2D>().velocity=pipeVelocityG;
			}
			if (!PlatformerCharacter2D.m_FacingRight) {
				GetComponent<Rigidbody2D>().velocity=pipeVelocityD;
			}
		}
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
		
		if (vie <= 0)
		{
			PorteFin.SetActive(false);
			Anim.SetBool("course", false);
			Anim.SetBool("Dead", true);
			
			Destroy(gameObject, 3);
		}
		
		
		if (vie <= 75)
			Destroy(HP100);
		
		if (vie <= 50)
			Destroy(HP75);
		
		if (vie <= 25)
			Destroy(HP50);
		
		if (vie <= 0)
			Destroy(HP25);
		
		
		
		// Within 3 units RECULE sets the boss's velocity from the hero's facing, and tir is set,
		// even while the hero is invisible. The bands above 3 are skipped when the hero is
		// invisible, so tir then keeps its last value.
		if (getDistance () <= 3)
		{
			RECULE();
			tir=1;
			
		}
		if (getDistance () > 3 && getDistance () < 5 && PlatformerCharacter2D.INVISIBILITY==0)
		{	
			Anim.SetBool("course",false);
			
			joueuvu1 = false;
			tir=1;
		}
		if (getDistance () >= 5 && getDistance () < 15 && PlatformerCharacter2D.INVISIBILITY==0)
		{
			Anim.SetBool("course",true);
			Vector2 versJoueur = joueur1.transform.position - transform.position;
			// Only the sign of x matters: x = -3 gives Atan2(0,-3) = 180 degrees and x = 3 gives
			// 0, turning the boss about Y toward the hero.
			float degres = Mathf.Atan2(0,versJoueur.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.Euler(0,degres,0);
			tir=1;
			
			
			joueuvu1 = true;
		}
		if (getDistance () >= 15 && PlatformerCharacter2D.INVISIBILITY==0)
		{
			// Beyond 15 units volleys stop and the chase ends.
			tir=0;
			joueuvu1 = false;
			Anim.SetBool("course",false);
		}
		
		if (joueuvu1 && PlatformerCharacter2D.INVISIBILITY==0)
		{
			transform.position = Vector3.MoveTowards(transform.position, joueur1.transform.position, Time.deltaTime * vitessemouvement1 * vit);
		}
		
		
	}
	
	private float getDistance()
	{
		return Vector3.Distance(joueur1.transform.position, transform.position);
	}
}
