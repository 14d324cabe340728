/*
 * Shows Porte at start and hides it one second later only if BallCount is zero or less; NBBALLES
 * gets the starting count.
 */
using UnityEngine;

public class Instantiateballerebond : MonoBehaviour {
    public int BallCount;
    public static int NBBALLES;
    public GameObject Porte;
    void Start () {
        NBBALLES = BallCount;

        Porte.SetActive(true);
        Invoke("Go", 1);
    }
	void Go()
    {
        if(BallCount <= 0)
        {
            Porte.SetActive(false);
        }
    }
}
