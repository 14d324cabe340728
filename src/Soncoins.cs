/*
 * Plays the coins clip once at full volume on start.
 */
using UnityEngine;

public class Soncoins : MonoBehaviour {
	public AudioClip coins;
	private AudioSource source;
	private float sonbas = 0.5f;
	private float sonhaut = 1.0f;


	void Start () {
		source.PlayOneShot(coins, sonhaut);
	}



	/// <summary>
	/// Runs before Start, so source is ready.
	/// </summary>
	void Awake()
	{
		
		source = GetComponent<AudioSource>();
		
	}


	void Update () {

	}
}
