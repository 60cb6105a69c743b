using UnityEngine;

public class setsortingorder : MonoBehaviour {
	public int sortingOrder;
	// Use this for initialization
	void Start () {
		// A MeshRenderer is required. The order is applied once here, so later changes to the
		// field have no effect.
		gameObject.GetComponent<MeshRenderer> ().sortingOrder = sortingOrder;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
