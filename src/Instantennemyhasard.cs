/*
 * On start, spawns Ennemy1 at En1 or En2 with even odds: Range(0, 100) gives 0–99, so 0–49 picks
 * En1 and 50–99 picks En2.
 */
using UnityEngine;

public class Instantennemyhasard : MonoBehaviour
{
    public GameObject Ennemy1;
    public Transform En1;
    public Transform En2;
    public int alea;


    void Start()
    {
        alea = UnityEngine.Random.Range(0, 100);
        if(alea < 50)
        Instantiate(Ennemy1, En1.position, En1.rotation);
        if (alea >= 50)
            Instantiate(Ennemy1, En2.position, En2.rotation);
    }

    void Update()
    {

        





}

  

}
