/*
 * Runs a melee boss that loses health to the hero's sword and attacks, chases or ignores the hero
 * depending on distance. Sword triggers feed DEGATS. Each frame, Update reads the hero's shared
 * attack, invisibility and position to pick a behaviour band, then removes health-bar pieces as
 * health falls.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;

public class BOSSORC : MonoBehaviour {

	/// <summary>
	/// Copied into vie in Start, so any inspector value for vie is replaced; at 125, the first bar
	/// piece falls only after 50 points are lost.
	/// </summary>
	public static int heal = 125;
	private Animator Anim;
	public Transform target;
	public  int vie;
	bool joueuvu1;
	public float vitessemouvement1 = 1f;
	public GameObject joueur1;
	public Vector3 pipeVelocity = new Vector3();
	public Vector3 pipeVelocityG = new Vector3();
	public Vector3 pipeVelocityD = new Vector3();
	public int vit;

	public GameObject HP25;
	public GameObject HP50;
	public GameObject HP75;
	public GameObject HP100;

	public int degatsrecu;
	void Start () {
		vie = heal;
		Anim= GetComponent<Animator>();
		joueur1 = GameObject.FindGameObjectWithTag("HERO");


	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		// The flag is raised before DEGATS reads it and cleared on exit, so damage lands once per
		// sword entry.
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

	void DEGATS()
	{
		// Hits count only while the hero is mid-attack and visible, and once vie is negative no
		// more are taken.
		if (vie >= 0 && degatsrecu==1 && PlatformerCharacter2D.attaque==1 && PlatformerCharacter2D.INVISIBILITY==0)
		{
			vie-=Ennemy.DegatRecuEnnemy;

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
			Anim.SetBool("course", false);
			Anim.SetBool("Atk", false);
			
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
		
		
		
		// Within 5 units the boss attacks and publishes AttackState 1, which Dégathero reads to
		// hurt the hero. joueuvu1 is not cleared here, so a boss that was chasing keeps closing
		// in.
		if (getDistance () > 0 && getDistance () < 5 && PlatformerCharacter2D.INVISIBILITY==0)
		{	
			Anim.SetBool("course",false);
			Anim.SetBool("Atk",true);
			Ennemy.AttackState = 1;
		}
		if (getDistance () >= 5 && getDistance () < 15 && PlatformerCharacter2D.INVISIBILITY==0)
		{
			Anim.SetBool("course",true);
			Vector2 versJoueur = joueur1.transform.position - transform.position;
			float degres = Mathf.Atan2(0,versJoueur.x) * Mathf.Rad2Deg;
			// Turns about the Y axis to the hero's side: 0 to the right, 180 to the left.
			transform.rotation = Quaternion.Euler(0,degres,0);
			
			
			joueuvu1 = true;
		}
		if (getDistance () >= 15 && PlatformerCharacter2D.INVISIBILITY==0)
		{
			joueuvu1 = false;
			Anim.SetBool("course",false);
		}
		
		if (joueuvu1 && PlatformerCharacter2D.INVISIBILITY==0)
		{
			// MoveTowards stops at the hero's position: deltaTime 0.02, speed 1 and vit 5 give 0.1
			// units per frame, and vit 0 leaves the boss still.
			transform.position = Vector3.MoveTowards(transform.position, joueur1.transform.position, Time.deltaTime * vitessemouvement1 * vit);
		}
		
		
	}
	
	private float getDistance()
	{
		return Vector3.Distance(joueur1.transform.position, transform.position);
	}
}
