using UnityEngine;

// The level's controller beside Objectives: the objects it hands on.
public class GamePlay : MonoBehaviour {
	public GameObject joyStick;
	public GameObject scoreObject;
}
