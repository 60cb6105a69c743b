/*
 * Drives the player through a CharacterController from an on-screen joystick, a jump button and
 * the Jump input, and picks Walk, Run, Idled or jump animations on GoatObject. Each frame it also
 * wakes or parks every Enemy-tagged animal by distance, enabling its Way_Points follower inside
 * radius. It eases Time.timeScale back toward 1 after the hurdle and water raycasts slow it.
 * Vertical motion is kept in moveDirection.y and applied with Move after the horizontal
 * SimpleMove.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[RequireComponent(typeof(CharacterController))]
public class wolf : MonoBehaviour {
	
	public GameObject moveJoystickObject;
	JoyStick moveJoystick;
	
	
	public GameObject GoatObject;
	public float speed = 5.0f;
	public float jumpSpeed = 1.0f;
	
	 public GameObject lion;
	
	float finalSpeed;
	
	CharacterController character;
	
	Vector3 velocity;
	bool canJump = true;
	
	Vector3 moveDirection = Vector3.zero;


	int hitCount = 0;
	DialogButton jumpButton;

	private float distance;
	public float radius = 5;
	/// <summary>
	/// This is filled only in Start, so Enemy-tagged objects created later are not checked.
	/// </summary>
	GameObject[] List_of_Animals;

	public int chek;
	public GameObject hunter;

	
	// Use this for initialization
	void Start () {
		
				
		moveJoystick = moveJoystickObject.GetComponent<JoyStick>();
		
	
	
	
		character = GetComponent<CharacterController>();
		
		jumpButton = GameObject.Find("JumpButton").GetComponent<DialogButton>();
		jumpButton.TouchDown_Click_Event+=JumbButton_OnClick;
		
		
		List_of_Animals = GameObject.FindGameObjectsWithTag ("Enemy");
		

		
		
	}
	
	public void JumbButton_OnClick(GameObject sender)
	{
		
		// The on-screen jump works only while the joystick is enabled and the goat is on the ground.
		if(moveJoystick.joystickEnabled && character.isGrounded)
		{
			
			moveDirection.y = jumpSpeed;
			GoatObject.animation.CrossFade("Attack Jump");
		}
	}

	
	 public Camera cam1;
	public Camera cam2;
	// Update is called once per frame
	void Update () {

		for(int i =0;i < List_of_Animals.Length;i++)
		{
			distance = Vector3.Distance (gameObject.transform.position, List_of_Animals[i].gameObject.transform.position);
				if (distance < radius) {
			if(List_of_Animals[i].gameObject.tag !="Untagged")
					List_of_Animals [i].gameObject.GetComponent<Way_Points> ().enabled = true;
				} else if(List_of_Animals[i].gameObject.tag !="Untaged") {
					List_of_Animals [i].gameObject.GetComponent<Way_Points> ().enabled = false;
				// Outside radius, each animal is stopped and given a resting clip chosen by its
				// exact object name; other names keep their current animation.
				if(List_of_Animals[i].gameObject.name.Equals("LION"))
				
				{
					List_of_Animals[i].gameObject.animation.Play ("idle");
					Debug.Log("Lion"+List_of_Animals[i].gameObject.name);
				}
				if (List_of_Animals[i].gameObject.name.Equals ("Deer new2")) {
					List_of_Animals [i].gameObject.animation.Play ("Eating");
				}
						if (List_of_Animals[i].gameObject.name.Equals ("BEAR")) {
							List_of_Animals [i].gameObject.animation.Play ("4LegsRoar");
						}
				if (List_of_Animals[i].gameObject.name.Equals ("Wolf")) {
					List_of_Animals [i].gameObject.animation.Play ("Rest");
				}
				if (List_of_Animals[i].gameObject.name.Equals ("HIPPOPOTAMUS")) {
					List_of_Animals [i].gameObject.animation.Play ("idle2");
				}
			}
				
		}
		

		Vector2 inVec = new Vector2(Mathf.Abs(moveJoystick.GetPosition().x), Mathf.Abs(moveJoystick.GetPosition().y));		
		// Speed follows the larger joystick axis magnitude, so full sideways deflection still
		// gives full speed; for example, a position of (0.3, -0.8) gives speed × 0.8.
		finalSpeed = speed * (inVec.x > inVec.y ? inVec.x : inVec.y);
		
		
		
		// calculate the final speed value and multiple with the normalized input vector to get resulting velocity
		if(Time.timeScale < 1){
			// Recovers from a slowdown by 0.03 per frame and clamps at 1; starting from 0.6 it
			// takes 14 frames.
			Time.timeScale += 0.03f;
			if(Time.timeScale>1){
				Time.timeScale=1;
			}
		}
		Vector3 forwardVelocity = transform.TransformDirection(Vector3.forward);
		
		// finalSpeed is never negative, so backward motion comes from flipping the sign when the
		// stick is pulled down.
		if(moveJoystick.GetPosition().y < 0)
		{
			character.SimpleMove(forwardVelocity * (-finalSpeed));
		}
		else{
			character.SimpleMove(forwardVelocity * (finalSpeed));
			}
		
		//Rotate the actual character along with the joystick
		transform.Rotate(0, moveJoystick.GetPosition().x, 0);

		
		if (Input.GetButtonDown ("Jump") && character.isGrounded) {   // Jump
			moveDirection.y = jumpSpeed;
			GoatObject.animation.CrossFade("Attack Jump");
				}



		// On the ground the fall speed starts again from rest.
		if(character.isGrounded && moveDirection.y < 0){
			moveDirection.y = 0;
		}
		// Gravity of 13 units/s² accumulates in moveDirection.y, so a jumpSpeed of 1 is used up in
		// about 0.08 s.
		moveDirection.y -= 13.0f * Time.deltaTime;
		
		character.Move(moveDirection * Time.deltaTime);



		if (Mathf.Abs(moveJoystick.GetPosition().y) > 0) // Idle and walk
		{				
			// Idle and Walk 
			if(Mathf.Abs(moveJoystick.GetPosition().y) < 0.5f)
			{
				// Below half deflection the walk clip plays backwards when the stick is pulled
				// down, and the crossfade waits until the jump's upward speed is spent.
				GoatObject.animation["Walk"].speed = moveJoystick.GetPosition().y < 0 ? -1.5f : 1.5f;
				if(moveDirection.y <= 0){
					GoatObject.animation.CrossFade("Walk");
				}
			}
		}

		
		
		// Run Attack and Strafe 
		
		if(Mathf.Abs(moveJoystick.GetPosition().y) >= 0.5f)
		{		
			//Run 
			GoatObject.animation["Run"].speed = 1f;
			// A hurdle ahead replaces Run with Attack, and CheckRaycasting also slows time when it
			// reports one.
			if(moveDirection.y<=0 && !CheckRaycasting()){
				GoatObject.animation.CrossFade("Run");
			}

		}
	else if(moveJoystick.GetPosition().y == 0 && moveDirection.y <= 0)
		{
			GoatObject.animation.CrossFade("Idled");
		}

		RayCastWater_Colision();
		
		
	}
	public bool CheckRaycasting() {
		Vector3 Raypos = new Vector3(transform.position.x, transform.position.y + 0.45f,transform.position.z);
		Debug.DrawRay(Raypos, transform.forward*15, Color.red);
		// Casts 6 units forward from 0.45 above the pivot, shorter than the 15-unit debug ray
		// drawn above it.
		if(Physics.Raycast(Raypos, transform.TransformDirection(Vector3.forward), out hit, 6)) {
			Debug.Log ("Corocdile_ray hit object:" + hit.transform.name);
			if(hit.transform.tag == "Hurdle")
			{
				GoatObject.animation.Play("Attack");
				Time.timeScale=0.6f;
				return true;
			}
		}
		return false;
	}
	
	
	/// <summary>
	/// Both raycast methods share this field, and each cast overwrites it.
	/// </summary>
	RaycastHit hit;
	public bool RayCastWater_Colision(){
		
		Vector3 Raypos = new Vector3(transform.position.x, transform.position.y + 0.45f,transform.position.z);
		// Casts 2.5 units down. Update eases time up first and this method runs last, so standing
		// over water holds the time scale at 0.9.
		if(Physics.Raycast(Raypos, transform.TransformDirection(Vector3.down), out hit, 2.5f)) {
			Debug.Log ("ray hit object:" + hit.transform.name);
			if(hit.transform.tag == "water")
			{
				Time.timeScale=0.9f;
				return true;
			}
		}
		return false;
	}
	
	
	
	
	
	
	
	IEnumerator Came_Change() {
		cam1.enabled = false;
		cam2.enabled = true;

		yield return new WaitForSeconds (1);

		cam2.enabled = false;
		cam1.enabled = true;
	}
	
	
	
	
	
}
