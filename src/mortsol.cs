/*
 * Destroys its own object when it collides in 2D with anything tagged MORT.
 */
using UnityEngine;

public class mortsol : MonoBehaviour {

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "MORT")
        {
            Destroy(gameObject);

        }
    }
}
