using UnityEngine;

public class player2Animations : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	public void KickAnim()
	{
		// Blends into Kick, and Ride is queued to play once it ends.
		animation.CrossFade("Kick");
		animation.PlayQueued("Ride");
	}
	
	
	public void PunchAnim()
	{
		animation.CrossFade("Punch");
		animation.PlayQueued("Ride");
	}
	
	public void dropMehere()
	{
		// Both are turned off so neither keeps driving this object's pose.
		GetComponent<BikeAnimController>().enabled = false;
		GetComponent<Animation>().enabled = false;

	}
	// Update is called once per frame
	void Update () {
	
	}
}
