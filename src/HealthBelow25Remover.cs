using UnityEngine;

public class HealthBelow25Remover : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }


	// Update is called once per frame
	void Update ()
    {

        // Strictly below 25, so exactly 25 keeps this piece.
        if(Ennemy.currentHealth < 25)
        {


            Destroy(gameObject);



        }


    }

}
