using UnityEngine;

public class Objective : MonoBehaviour
{
	public Ring[] rings;
	int current;

	void Start ()
	{
		// rings needs at least one entry; Build sets three before Start.
		rings[0].ActiveRing();
	}

	public void NextRing ()
	{
		current++;
		if (current < rings.Length)
			rings[current].ActiveRing();
	}
}
