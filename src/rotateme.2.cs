using UnityEngine;

public class rotateme : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotation is per frame, not per second; at 60 fps that is 720 degrees a second.
		transform.Rotate(0,12f,0);
	}
}
