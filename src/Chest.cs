using UnityEngine;

public class Chest : MonoBehaviour

{
    public GameObject PIECES;
    public Transform PIECESEMPLACEMENT;

    // Use this for initialization
    void Start()
    {

    }


    void OnTriggerEnter2D(Collider2D coll)
    {
        // Only objects tagged HERO open the chest.
        if (coll.gameObject.tag == "HERO")
        {
            Instantiate(PIECES,PIECESEMPLACEMENT.position,PIECESEMPLACEMENT.rotation);
            // Removing the chest after the spawn keeps it to one coin drop.
            Destroy(gameObject);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
