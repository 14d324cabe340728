using UnityEngine;

/// <summary>
/// Hitbox on an enemy that lets the hero's sword hurt it while the sword is inside.
/// </summary>
public class Dégatennemy : MonoBehaviour {

	public static int perteE;

	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.tag == "EPEE") {
			perteE = 1;
		}
	}

	void OnTriggerExit2D(Collider2D coll) {
		if (coll.gameObject.tag == "EPEE") {
			perteE = 0;
		}
	}
}
