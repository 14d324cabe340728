using UnityEngine;

public class HealthBelow50Remover : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

        // Strictly below 50, so exactly 50 keeps this piece.
        if (Ennemy.currentHealth < 50)
        {


            Destroy(gameObject);



        }


    }

}
