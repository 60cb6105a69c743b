/*
 * Makes this soldier shoot the wolf once it stays near. Each frame it measures the distance to
 * Wolf_. It queues a delayed shot while the wolf is within radius_player and not running, and
 * cancels any queued shot otherwise. A fired shot ends the game through a second delayed step that
 * records the game-over flag and loads the game-over scene.
 */
using UnityEngine;
using System.Collections;

public class Soldier_Fire : MonoBehaviour {
	public GameObject actual_Bulet;
	public GameObject cube;
	
	public Transform Wolf_Player;
	public GameObject Wolf_;
	public float chek;
	private float distance_player;
	public Transform wolf_mesh;
	public float radius_player = 5;

	public GameObject player;
	public Camera cam1;
	public Camera cam2;

	public int Colision_Chek;
	public int death_chek;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		distance_player = Vector3.Distance (gameObject.transform.position, Wolf_.gameObject.transform.position);

		if (distance_player < radius_player && !Wolf_.animation.IsPlaying ("Run")) {
				// This runs on every frame that qualifies, so several Delay coroutines can be
				// waiting at once; chek lets only the first one that finishes fire.
				StartCoroutine (Delay ());
				} else {
			StopAllCoroutines ();
				}

	}
	private void OnCollisionEnter(Collision collision)
	{
		if(collision.collider.tag =="Goat"){
			Debug.Log("okkkkkkkkkkkk");
			cam2.enabled = true;
			cam1.enabled = false;
		}
	}

	private void OnCollisionExit(Collision colision)
	{
	}

		IEnumerator Delay () {
	         yield return new WaitForSeconds(2f);
			if(chek==0){
				audio.Play();
				gameObject.animation.Play("FireReady_squat");
				player.GetComponent<wolf>().enabled = false;
				gameObject.transform.LookAt(wolf_mesh);
				GameObject bulet = Instantiate(actual_Bulet, 
				                                cube.transform.position, 
				                                cube.transform.rotation) as GameObject;
				iTween.MoveTo(bulet, iTween.Hash("position", Wolf_Player.position,"EaseType","linear","time", 0.5f));
				// Setting chek to 1 blocks every later Delay from firing again.
				chek = 1;
				Wolf_.animation.Play("Death");
				Destroy(bulet, 0.5f);
				StartCoroutine (Delay2 ());
			}
		}

	IEnumerator Delay2() {
		// The 1.1 s wait lets the 0.5 s bullet tween and the death animation play before the scene
		// changes.
		yield return new WaitForSeconds(1.1f);
		
		PlayerPrefs.SetString("GameOver","over");
		PlayerPrefs.Save ();
		
		
		Application.LoadLevel("Game Over");
	}
}
