using UnityEngine;

public class MenuPlayer : MonoBehaviour {
	
	// Update is called once per frame
	void Update ()
    {
        // Scaling by deltaTime keeps the speed at 3 units per second whatever the frame rate.
        transform.position += Vector3.forward * 3f * Time.deltaTime;
	}
}
