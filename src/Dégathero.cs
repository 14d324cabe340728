/*
 * A hit zone that takes Ennemy.DegatRecuHero from the hero's health once per hero entry, only
 * while AttackState is 1 and the hero still has health above zero.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;

public class Dégathero : MonoBehaviour {

	public static int perteH;
	public int degats = 5;

	// Use this for initialization
	void Start () {

	}

	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.tag == "HERO") {
			perteH = 1;
			DEGATHERO ();
		}
	}

	void OnTriggerExit2D(Collider2D coll) {
		if (coll.gameObject.tag == "HERO") {
			perteH = 0;
	
		}
	}

	void DEGATHERO()
	{
		
		if (Ennemy.AttackState == 1 && perteH == 1 && PlatformerCharacter2D.Vie> 0) 
		{	
			PlatformerCharacter2D.Vie-=Ennemy.DegatRecuHero;
		}
	}

	// Update is called once per frame
	void Update () {



	}

}
