/*
 * Button handlers that pick one tower colour. Each sets exactly one of Change's three static flags
 * to 1 and the others to 0, then saves all three under the keys Change reads back in Start.
 */
using UnityEngine;


public class Choix : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	
	public void Bleu (){
		Change.BLEU=1;
		Change.ROUGE=0;
		Change.VERT=0;
		PlayerPrefs.SetInt("bleu",Change.BLEU);
		PlayerPrefs.SetInt("rouge",Change.ROUGE);
		PlayerPrefs.SetInt("vert",Change.VERT);
	}  
	
	public void ROUGE (){
		Change.BLEU=0;
		Change.ROUGE=1;
		Change.VERT=0;
		PlayerPrefs.SetInt("bleu",Change.BLEU);
		PlayerPrefs.SetInt("rouge",Change.ROUGE);
		PlayerPrefs.SetInt("vert",Change.VERT);
	}  
	public void VERT (){
		Change.BLEU=0;
		Change.ROUGE=0;
		Change.VERT=1;
		PlayerPrefs.SetInt("bleu",Change.BLEU);
		PlayerPrefs.SetInt("rouge",Change.ROUGE);
		PlayerPrefs.SetInt("vert",Change.VERT);
	}  
	
	
	// Update is called once per frame
	void Update () {
		

		
		
		
	}
	
	
}
