/*
 * Projectile that removes itself on hitting the hero or the ground, damaging only the hero.
 */
using UnityEngine;

public class Balle : MonoBehaviour {
    public int degats;

    // Use this for initialization
    void Start () {
       
    }
    
    void OnTriggerEnter2D(Collider2D coll)
    {


        if (coll.gameObject.tag == "HERO")
        {
           // Vie is static, so the damage lowers the single shared hero health value.
           UnityStandardAssets.Copy._2D.PlatformerCharacter2D.Vie -= degats;
            Destroy(gameObject);
          
            

        }
        if (coll.gameObject.tag == "SOL")
        {
            Destroy(gameObject);


        }


    }
    // Update is called once per frame
    void Update () {
	
	}
}
