/*
 * A ring that, once activated, reports its first trigger entry to the Objective found at start and
 * destroys itself five seconds later.
 */
using UnityEngine;

public class Ring : MonoBehaviour
{
	private Objective objectiveScript;

	private bool ringActive;

	// Use this for initialization
	void Start ()
	{
		objectiveScript = FindObjectOfType<Objective>();
	}

	public void ActiveRing ()
	{
		ringActive = true;
	}

	void OnTriggerEnter (Collider other)
	{
		if (ringActive == true) {
			ringActive = false;
			objectiveScript.NextRing ();
			Destroy(gameObject ,5);
		}

	}
}
