using UnityEngine;

// The on-screen stick: the touch's offset from where it went down, in radius units.
public class JoyStick : MonoBehaviour {
	public bool joystickEnabled = true;
	// pixels the touch must move for a full tilt
	public float radius = 100;
	Vector3 touchStart;

	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			touchStart = Input.mousePosition;
		}
	}

	// Each axis in -1..1; (0, 0) with no touch or while disabled.
	public Vector2 GetPosition () {
		if (!joystickEnabled || !Input.GetMouseButton(0)) {
			return Vector2.zero;
		}
		Vector2 offset = (Vector2)(Input.mousePosition - touchStart) / radius;
		return offset.magnitude > 1 ? offset / offset.magnitude : offset;
	}
}
