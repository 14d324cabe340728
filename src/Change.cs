using UnityEngine;


/// <summary>
/// Applies the saved tower colour to TOUR each frame.
/// </summary>
public class Change : MonoBehaviour {

	public GameObject TOUR;
	public Material Bleu;
	public Material Rouge;
	public Material Vert;

	public static int BLEU=1;
	public static int ROUGE;
	public static int VERT;

	// Use this for initialization
	void Start () {
		// Blue until a colour is saved.
		BLEU = PlayerPrefs.GetInt("bleu", 1);
		ROUGE = PlayerPrefs.GetInt("rouge");
		VERT = PlayerPrefs.GetInt("vert");
		
	}
	
	// Update is called once per frame
	void Update () {
		// Checked in order, so if several flags are set green wins over red, and red over blue.
		if (BLEU > 0) {
			TOUR.GetComponent<Renderer>().material=Bleu;
		}
		
		if (ROUGE > 0) {
			TOUR.GetComponent<Renderer>().material=Rouge;
		}
		
		if (VERT > 0) {
			TOUR.GetComponent<Renderer>().material=Vert;
		}
		
	
	}
	
	
}
