using UnityEngine;

// Sits on the goat and tells the level what it ran into. Untagged objects (the ground, and
// targets already counted) are left out.
public class GoatCollisionScript : MonoBehaviour {
	public delegate void GoatCollisionWithObjectType(GameObject collisionObject);
	public static event GoatCollisionWithObjectType GoatCollisionWithObjectType_;

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag != "Untagged" && GoatCollisionWithObjectType_ != null) {
			GoatCollisionWithObjectType_(collision.gameObject);
		}
	}
}
