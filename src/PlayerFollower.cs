/*
 * Steers a NavMeshAgent toward the BLEU-tagged object, found once in Awake, by setting its
 * destination again every frame.
 */
using UnityEngine;
using UnityEngine.AI;

public class PlayerFollower : MonoBehaviour {
    Transform player;
    NavMeshAgent nav;

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("BLEU").transform;

        nav = GetComponent<NavMeshAgent>();
    }

    void Update()
    {
        nav.SetDestination(player.position);
    }
}
