using UnityEngine;

public class gicler : MonoBehaviour {
    Animator Anim;
    int depart = 0;

    void Awake()

    {
        Anim = GetComponent<Animator>();
    }

    // Use this for initialization
    void Start () {
        // depart is 1 only between Start and the first Update, which resets it.
        depart = depart + 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (depart ==1 )
        {
            depart = 0;
        }
	}
}
