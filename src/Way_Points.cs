using UnityEngine;
public class Way_Points : MonoBehaviour
{
	public Transform objectToMoveTowards;
	public PathWay path; 
	public float speed;
	public float turnSpeed;
	public int currentNodeIndex;
	Transform currentNodeTrasform;
	
	public bool isCustomStart;
	bool follow = true;

	void start(){
		 follow = false;
		Debug.Log("TrainWayPointFollow starts");
		if(isCustomStart)
		{
			// find out the nodeIndex from the path nodes array with specific custom node object 
			setCustomStartNode(objectToMoveTowards.gameObject);
		}
		else
		{
		currentNodeTrasform = path.nodes[currentNodeIndex].transform;
		}
	}
	void Update ()
	{

		// The animation is chosen by exact GameObject name and requested every frame.
		if (gameObject.name.Equals ("LION") || gameObject.name.Equals ("BEAR") || gameObject.name.Equals ("HIPPOPOTAMUS")) {
						gameObject.animation.Play ("run");
				}
		if (gameObject.name.Equals ("Deer new2")) {
						gameObject.animation.Play ("RunLoop");
				}
		if (gameObject.name.Equals ("Wolf")) {
						gameObject.animation.Play ("Run");
				}
		if (follow)
		{
			//if need to rotate and move
			var t = Mathf.Clamp01 (turnSpeed * Time.deltaTime);
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (objectToMoveTowards.position - transform.position), t);
			var s = Mathf.Clamp01 (speed * Time.deltaTime);
			transform.position += transform.forward * s;
			Debug.DrawLine (transform.position, objectToMoveTowards.position, Color.cyan);
			checkAndChangeNextNode ();
		}
	}
	
	void checkAndChangeNextNode()
	{
		// A node counts as reached within 2 units. At the last node the index stays.
		if((transform.position-path.nodes[currentNodeIndex].transform.position).magnitude<2f && currentNodeIndex<path.nodes.Length-1)
		{	
			currentNodeIndex++;
			objectToMoveTowards = path.nodes[currentNodeIndex];
		}
		
		//if the selected path is circular then after reaching the last node again go to the first node .
		if(path.isCircular && (path.nodes.Length-1)==currentNodeIndex && (transform.position-path.nodes[currentNodeIndex].transform.position).magnitude<2f)
		{
			currentNodeIndex =0;
			objectToMoveTowards = path.nodes[currentNodeIndex];
			currentNodeTrasform = path.nodes[currentNodeIndex].transform;
		}
		
		
	}
	
	
	/// <summary>
	/// Following stops until setCustomStartNode sets follow back to true.
	/// </summary>
	public void setNewPath(PathWay path_)
	{Debug.Log ("setting New Path for" + gameObject.name);
		path = path_;
		currentNodeIndex = 0;
		objectToMoveTowards = path.nodes[currentNodeIndex];
		currentNodeTrasform = path.nodes[currentNodeIndex].transform;
		follow = false;
	}
	
	
	//find out nearst node and set it was start node from the array 
	public void setCustomStartNode(GameObject customStartNode)
	{
		Debug.Log ("setting new path with custom node");
		for(var i=0;i < path.nodes.Length;i++)
		{
			// Nodes are matched by name and the first match wins. With no match, the target stays
			// unchanged but following still resumes.
			if(customStartNode.name == path.nodes[i].name)
			{
				Debug.Log("---->customNodeIndex:"+i);
				currentNodeIndex = i;
				objectToMoveTowards = path.nodes[i];
				
				currentNodeTrasform = objectToMoveTowards.transform;
				
				break;
			}
		}
		follow = true;
		
	}
}
