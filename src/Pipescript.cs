/*
 * At start, gives its Rigidbody2D the velocity set in the Inspector, and leaves later motion to
 * physics.
 */
using UnityEngine;

public class Pipescript : MonoBehaviour
{
    public Vector3 pipeVelocity = new Vector3();

    // Use this for initialization
    void Start()
    {
        GetComponent<Rigidbody2D>().velocity = pipeVelocity;
    }
}
