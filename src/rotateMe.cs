using UnityEngine;

public class rotateMe : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	 
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Turns by a fixed amount per frame, so the spin speed depends on frame rate.
		transform.Rotate(0, 0.11f, 0);
	}
}
