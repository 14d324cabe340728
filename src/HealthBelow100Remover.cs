using UnityEngine;

public class HealthBelow100Remover : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

        // Reads the shared static, not any single enemy's HPENNEMY.
        if (Ennemy.currentHealth < 100)
        {


            Destroy(gameObject);



        }


    }

}
