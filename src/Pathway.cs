using UnityEngine;

/// <summary>
/// This runs in the editor too, so the path lines show while a scene is being edited.
/// </summary>
[ExecuteInEditMode]
public class PathWay: MonoBehaviour
{
	public Transform[] nodes;
	public bool isCircular=false;
	
	// Use this for initialization
	void Start () 
	{
		// The first entry from GetComponentsInChildren is this object's own transform, so it is
		// skipped and only the children become nodes.
		Transform[] a=GetComponentsInChildren<Transform>();
		nodes=new Transform[a.Length-1];
		for(int i=0; i < nodes.Length; i++)
		{
			nodes[i]=a[i+1];
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each node is joined to the next. The last node is not joined back to the first, whatever
		// isCircular is set to.
		for(int i=0; i<nodes.Length-1; i++)
		{
			// Subtracting Vector3.down lifts each line one unit above its node.
			Debug.DrawLine(nodes[i].position-Vector3.down, nodes[i+1].position-Vector3.down,Color.magenta);
		}
	}
}
