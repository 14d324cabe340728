/*
 * Launches a projectile at pipeVelocity, plays its shot sound, and damages the hero on contact.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;




public class TIRprojectile : MonoBehaviour {
	public AudioClip TIR;
	private AudioSource source;
	public Vector3 pipeVelocity = new Vector3();
	private float sonbas = 0.5f;
	private float sonhaut = 1.0f;
  
	void Start () {
		GetComponent<Rigidbody2D>().velocity = pipeVelocity;
		source.PlayOneShot(TIR, sonhaut);
    }
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.tag == "HERO")
		{
			// Vie is static, so every hit lowers one shared value by 25.
			PlatformerCharacter2D.Vie = PlatformerCharacter2D.Vie - 25;
			Destroy(gameObject);
		}

	}
	/// <summary>
	/// Runs before Start, so source is ready.
	/// </summary>
	void Awake()
	{

		source = GetComponent<AudioSource>();

	}


}
