using UnityEngine;
using System.Collections.Generic;

// this script is used for managing the score of the player
public class ScoreScript : MonoBehaviour
{
	//score in the game
	public int score =0;
	
	//use to store all goat collidable game objects type
	static Dictionary<string,int> ai;

	//register the callback function each time this is enabled
	void OnEnable () {
		// The event is static, so this handler stays attached after the object goes away unless
		// OnDisable removes it.
		GoatCollisionScript.GoatCollisionWithObjectType_+= goatCollidedWithObjectType;
	}

	//set score value to zero in the start function
	void Start () {
		// The saved score is reset to 0 every time this component starts, overwriting any earlier
		// value.
		PlayerPrefs.SetInt("scoreValue",0);
		PlayerPrefs.Save ();
		}
	
	void Update () {
		Debug.Log ("scoresssss" + PlayerPrefs.GetInt("scoreValue"));
	}

	//when goat collides with an object type then the score is increased by some defined values 
	public void goatCollidedWithObjectType(GameObject collisionObject)
	{
		// Points are chosen by the tag of the hit object's parent, not its own tag, so the hit
		// object must have a parent.
		string tagType=collisionObject.transform.parent.tag;
		// A tag not listed adds nothing, but the text and the saved score are still rewritten.
		switch (tagType) 
		{
	    case "poles":
			score=score +10;
			break;
		case "fence":
			score=score+10;
			break;
		case "animals":
			score=score+20;
			break;
		case "vehical":
			score=score+30;
			break;
		case "ninjas":
			score=score+50;
			break;
		case "barrel":
			score=score+5;
			break;
		case "horse":
			score=score+10;
			break;
		case "cow":
			score=score+10;
			break;
		case "zebra":
			score=score+10;
			break;
		case "lion":
			score=score+20;
			break;
		case "goat":
			score=score+15;
			break;
		case "elephant":
			score=score+25;
			break;
		case "hen":
			score=score+5;
			break;
		case "dino":
			score=score+10;
			break;
		case "uncatagory":
			score=score+30;
			break;
		case "boat":
			score=score+20;
			break;
		case "container":
			score=score+20;
			break;
		case "signBoards":
			score=score+10;
			break;
		case "hipo":
			score=score+10;
			break;
		case "deer":
			score=score+10;
			break;
		case "beer":
			score=score+10;
			break;
		case "wolf":
			score=score+10;
			break;
		}
		
		// A TextMesh is required on this same object.
		gameObject.GetComponent<TextMesh>().text=score.ToString() ;
		PlayerPrefs.SetInt("scoreValue",score);
		PlayerPrefs.Save ();
		
		
			}
	//unregister the delegate function on disable
	void OnDisable()
	{
		GoatCollisionScript.GoatCollisionWithObjectType_-= goatCollidedWithObjectType;
	}
}
