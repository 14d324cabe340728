using UnityEngine;

public class HealthBelow75Remover : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

        // Strictly below 75, so exactly 75 keeps this piece.
        if (Ennemy.currentHealth < 75)
        {


            Destroy(gameObject);



        }


    }

}
