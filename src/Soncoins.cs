using UnityEngine;

public class Soncoins : MonoBehaviour {
	public AudioClip coins;
	private AudioSource source;
	private float sonbas = 0.5f;
	private float sonhaut = 1.0f;


	/// <summary>
	/// Awake has set source first; the pickup sound plays once at full volume.
	/// </summary>
	void Start () {
		float vol = sonhaut;
		source.PlayOneShot(coins, vol);
	}



	void Awake()
	{
		
		source = GetComponent<AudioSource>();
		
	}


	void Update () {

	}
}
