/*
 * Keeps the camera at the offset from the player that it had at start. LateUpdate runs after that
 * frame's movement, and the camera's rotation is never changed.
 */
using UnityEngine;

public class camera : MonoBehaviour {
    public GameObject player;
    private Vector3 offset;
     

    // Use this for initialization
    void Start () {
        offset = transform.position - player.transform.position;
	}

    void LateUpdate () {
        transform.position = player.transform.position + offset;
    }
    

}
