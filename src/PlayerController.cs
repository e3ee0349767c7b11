using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class PlayerController : MonoBehaviour
{

    private Rigidbody rb;
    private float torque = 60f;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void Update()
    {

        float horFactor = CrossPlatformInputManager.GetAxis("Horizontalj") * torque * Time.deltaTime;
        // Axis names must match the joystick's configured axes; unknown names give no input.
        float vertFactor = -CrossPlatformInputManager.GetAxis("Verticalj") * torque * Time.deltaTime;

        rb.AddTorque(transform.up * horFactor);
        rb.AddTorque(transform.right * vertFactor);

        // Not scaled by deltaTime, so thrust per second grows with frame rate.
        rb.AddForce(transform.forward * 5);
    }
}
