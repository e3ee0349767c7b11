/*
 * Drives a CharacterController forward at 12 units per second, steers its heading toward the
 * joystick direction, and shifts its position in world x and y while button flags are held. UI
 * buttons call the paired true/false methods to set and clear those flags, and FixedUpdate applies
 * them through InputListen. Update relies on the controller that Start fetches, so Start must have
 * run first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Vehicles.Aeroplane;

public class PlayerMovement : MonoBehaviour {

	//To Calculate direction
	Vector3 previousLocation;
	Vector3 currentLocation;
	Vector3 moveDirection = Vector3.zero;

	CharacterController controller;
	float rotateSpeed = 10f;
	public float smooth = 0.5f;
	public float tiltAngle = 40.0f;
	Vector3 h;
	Vector3 v;

	float rotationSpeed = 10f;

	Vector3 curLoc;
	Vector3 prevLoc;

	public float lookSpeed = 10f;
	public bool upFlag,downFlag,leftFlag,rightFlag;
	Vector3 dir;
	// Use this for initialization
	void Start () {
		controller = GetComponent<CharacterController> ();
	}

	public void up_true()
	{
		upFlag = true;
	}

	public void up_false()
	{
		upFlag = false;
	}

	public void down_true()
	{
		downFlag = true;
	}

	public void down_false()
	{
		downFlag = false;
	}

	public void left_true()
	{
		leftFlag = true;
	}

	public void left_false()
	{
		leftFlag = false;
	}

	public void right_true()
	{
		rightFlag = true;
	}

	public void right_false()
	{
		rightFlag = false;
	}
		
	void Update () {
		
		controller.Move (transform.forward * 12 * Time.deltaTime);
	
			float h = CrossPlatformInputManager.GetAxis("Horizontalj") ;
			float v = -CrossPlatformInputManager.GetAxis("Verticalj");

			Vector3 dirmove=new Vector3(h,v,0f);

			// Each frame turns 15% of the remaining angle toward the stick direction, so the
			// heading settles smoothly rather than snapping.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dirmove), 0.15f);
			dir = transform.forward;
	}

	void FixedUpdate () {
		InputListen ();
	}

		#region Up Down Left Right Movement using transform property
		void InputListen()
		{
			// Opposite flags cancel. Each held flag moves the object 1 unit per second of physics
			// time, for example 0.02 units per step at a 0.02 s timestep.
			prevLoc = curLoc;
			curLoc = transform.position;
			if(leftFlag)
			{
				curLoc.x -= 1 * Time.fixedDeltaTime;
			}

			if(rightFlag)
			{
				curLoc.x += 1 * Time.fixedDeltaTime;
			}

			if(upFlag)
			{
				curLoc.y += 1 * Time.fixedDeltaTime;
			}
			if(downFlag)
			{
				curLoc.y -= 1 * Time.fixedDeltaTime;
			}
			transform.position = curLoc;
		}
		#endregion
}
