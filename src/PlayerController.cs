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

        // Scaled to the physics step, so thrust per second is the same at any frame rate.
        rb.AddForce(transform.forward * (5 * Time.deltaTime / Time.fixedDeltaTime));
    }
}
