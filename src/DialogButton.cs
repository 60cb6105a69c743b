using UnityEngine;

// The touch button of every dialog: tells its listeners when it is touched down.
public class DialogButton : MonoBehaviour {
	public delegate void TouchDown_Click(GameObject sender);
	public event TouchDown_Click TouchDown_Click_Event;

	void OnMouseDown () {
		if (TouchDown_Click_Event != null) {
			TouchDown_Click_Event(gameObject);
		}
	}
}
