/*
 * Spawns a copy of the Balle prefab at BalleEMPLACEMENT's position and rotation every temps
 * seconds, starting one second after Start.
 */
using UnityEngine;

public class Canon : MonoBehaviour {
    public GameObject Balle;
    public Transform BalleEMPLACEMENT;
    public float temps;
    void Start () {
        InvokeRepeating("Tir", 1,temps);
    }
    void Tir()
    {
        Instantiate(Balle, BalleEMPLACEMENT.position, BalleEMPLACEMENT.rotation);
    }
    // Update is called once per frame
    void Update () {
	
	}
}
