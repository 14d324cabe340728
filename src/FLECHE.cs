/*
 * A homing arrow that steers toward the CORPSHERO object each frame, costs the hero 20 health on
 * touching it, and destroys itself on any 2D collision.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;

public class FLECHE : MonoBehaviour {
	
	public GameObject target;
	public GameObject target1;
	Vector3 currentVelocity;
	
	public Vector3 JOE;
	private float lockPos = 90f;
	
	private float smoothTime = 1.5f;
	
	public void Awake() {
		target= GameObject.FindGameObjectWithTag("CORPSHERO");
		target1= GameObject.FindGameObjectWithTag("CORPSHERO");
		
	}
	
	void Start () {
		target= GameObject.FindGameObjectWithTag("CORPSHERO");
		
		JOE = target.transform.position;
		transform.rotation = Quaternion.Euler(0,0,180);
		
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag=="HERO")
		{	
			PlatformerCharacter2D.Vie-=20;
			Destroy (gameObject);
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 desiredForward = target.transform.position - transform.position;
		
		// SmoothDamp turns the forward vector gradually, with a 1.5-second smoothing time. Speed
		// is fixed at 150 along it, and the Rigidbody2D velocity keeps only its x and y.
		transform.forward = Vector3.SmoothDamp(transform.forward, desiredForward, ref currentVelocity, smoothTime);
		GetComponent<Rigidbody2D>().velocity = transform.forward*150;
		
	}
	void OnCollisionEnter2D (Collision2D other)
	{
		Destruction ();
	}
	
	public void Destruction(){
		
		Destroy (gameObject);
		
	}
	
	
	
	
	
	
	
}
