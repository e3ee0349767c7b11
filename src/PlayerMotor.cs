using UnityEngine;
using UnityEngine.UI;

public class PlayerMotor : MonoBehaviour {

	CharacterController controller;
	public float AmbientSpeed=100;
	public Slider speedTracker;
	float speed = 15;
	bool flag;

	float rotSpeedX = 9;
	float rotspeedY = 3;
	public float tilt;

    public float RotationSpeed = 10;

    Quaternion calibrationQuaternion;

    public Image joystickToggle;

	// Use this for initialization
	void Start () {
		controller = GetComponent<CharacterController> ();

		//get the joystick status from the playerpref.
		if (PlayerPrefs.GetInt(PPs.PPJOYSTICK_TOGGLE) == 0)
		{
			// An unset key also reads as 0, so the toggle image starts hidden.
			joystickToggle.enabled = false;
		}
		else
		{
			// Any other stored value leaves the image enabled or disabled as the scene set it.
			if(PlayerPrefs.GetInt(PPs.PPJOYSTICK_TOGGLE) == 1)
			{
				joystickToggle.enabled = true;
			}
		}
	}	

	// Update is called once per frame
	void Update () {
	}
}
