using UnityEngine;

//this script is attached to the game objects which when collides with goat shoul play animation
public class StaticGoatCollision : MonoBehaviour {

	public AnimationClip dieAnimation;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision) 
	{
		
		// Only a hit by an object tagged "Goat" plays dieAnimation, which replaces the default
		// clip.
		if(collision.transform.tag =="Goat")
		{
			//change the animation clip of the game object if goat hits it
			animation.clip=dieAnimation;
			animation.Play();
		}


	}
}
