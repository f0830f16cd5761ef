using UnityEngine;

public class Clock : MonoBehaviour {
	public UILabel clock;
	float rideTime;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Score counts 25 per second while the clock runs, from zero in each ride; 4 seconds shows 100.
		rideTime += Time.deltaTime;
		clock.text = string.Empty + Mathf.Floor( rideTime * 25 );
	}
}
