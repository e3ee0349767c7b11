/*
 * Each frame eases the camera toward a point 5.5 units behind and 1 above the lookAt target, along
 * its own axes, then aims at it.
 */
using UnityEngine;

public class PlayerCamera : MonoBehaviour
{

    public Transform lookAt;

    private Vector3 desiredPosition;
    private float offset = 1f;
    private float distance = 5.5f;

    void Update()
    {
        desiredPosition = lookAt.position + -transform.forward * distance + transform.up * offset;
        transform.position = Vector3.Lerp(transform.position, desiredPosition, 0.05f);
        transform.LookAt(lookAt, Vector3.up * offset);
    }
}
