/*
 * Lets the player pick up to two of four abilities, saving each flag and the running Total to
 * PlayerPrefs. Update shows each ability's OK marker only when that ability is picked and camera 2
 * is not active. Each toggle method adds or removes one pick and saves the result.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;


public class ChoixCapacity : MonoBehaviour {
	
	/// <summary>
	/// 1 means picked and 0 not; these are loaded from PlayerPrefs in Start together with Total.
	/// </summary>
	public static int SATK;
	public static int SJUMP;
	public static int SINVI;
	public static int STIME;
	
	public GameObject SATKOK;
	public GameObject SJUMPOK;
	public GameObject SINVIOK;
	public GameObject STIMEOK;
	
	public int Total;
	
	
	// Use this for initialization
	void Start () {
		SATK = PlayerPrefs.GetInt("SATK");
		SJUMP = PlayerPrefs.GetInt("SJUMP");
		SINVI = PlayerPrefs.GetInt("SINVI");
		STIME = PlayerPrefs.GetInt("STIME");
		Total = PlayerPrefs.GetInt("Total");
		
	}
	
	// Update is called once per frame
	void Update () {
		// The marker hides both when the ability is off and when Switchcamera.whichCamera is 2.
		if (SATK == 0) {
			SATKOK.SetActive(false);
		} else
		if (Switchcamera.whichCamera ==2) {
			SATKOK.SetActive(false);
		} else {
			SATKOK.SetActive(true);
		}
		if (SJUMP == 0) {
			SJUMPOK.SetActive(false);
		} else
		if (Switchcamera.whichCamera ==2) {
			SJUMPOK.SetActive(false);
		} else {
			SJUMPOK.SetActive(true);
		}
		if (SINVI == 0) {
			SINVIOK.SetActive(false);
		} else
		if (Switchcamera.whichCamera ==2) {
			SINVIOK.SetActive(false);
		} else {
			SINVIOK.SetActive(true);
		}
		if (STIME == 0) {
			STIMEOK.SetActive(false);
		} else
		if (Switchcamera.whichCamera ==2) {
			STIMEOK.SetActive(false);
		} else {
			STIMEOK.SetActive(true);
		}
		
		
		
		
	}
	
	
	public void Superattack (){
		
		// Picking needs Total at 0 or 1, so at most two abilities are on. With Total 2 and SATK
		// off, nothing changes but the values are still saved. A picked ability is unpicked
		// whatever Total is.
		if (Total <= 1 && SATK == 0)
		{	Total++;
			SATK=1;
		}
		else if (SATK == 1)
		{	Total--;
			
			SATK=0;
		}
		PlayerPrefs.SetInt("SATK",SATK);
		PlayerPrefs.SetInt("Total",Total);
		
		
		
		
	}  
	public void SuperSAUT (){
		
		
		if (Total <= 1 && SJUMP == 0)
		{	Total++;
			SJUMP=1;
			
		}
		else if (SJUMP == 1)
		{	Total--;
			
			
			SJUMP=0;
			
		}
		PlayerPrefs.SetInt("SJUMP",SJUMP);
		PlayerPrefs.SetInt("Total",Total);
		
		
		
	}  
	public void Invisility (){
		
		
		if (Total <= 1 && SINVI == 0)
		{	Total++;
			SINVI=1;
		}
		else if (SINVI == 1)
		{	Total--;
			
			
			SINVI=0;
		}
		PlayerPrefs.SetInt("SINVI",SINVI);
		PlayerPrefs.SetInt("Total",Total);
		
		
		
	}  
	public void Ralenti (){
		
		if (Total <= 1 && STIME == 0)
		{	Total++;
			STIME=1;
			
		}
		else if (STIME == 1)
		{	Total--;
			
			STIME=0;
		}
		PlayerPrefs.SetInt("STIME",STIME);
		PlayerPrefs.SetInt("Total",Total);
		
		
		
	}  
	
	/// <summary>
	/// Resets the counter and the four ability flags, and saves them, so the choice starts again.
	/// </summary>
	public void total (){
		
		Total=0;
		SATK=SJUMP=SINVI=STIME=0;
		PlayerPrefs.SetInt("SATK",SATK);
		PlayerPrefs.SetInt("SJUMP",SJUMP);
		PlayerPrefs.SetInt("SINVI",SINVI);
		PlayerPrefs.SetInt("STIME",STIME);
		PlayerPrefs.SetInt("Total",Total);
		
		
		
	}  
	
}
