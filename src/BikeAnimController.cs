/*
 * Drives this rider's animation states and mirrors most of them onto a second rider, found by
 * name, when that rider exists. Start times an opening sequence: hold still at 1.5 seconds, then
 * ride at 4 seconds. Boost turns the two particle objects on and RideAgain turns them off.
 * DropBike ends animation and hands the camera over to a follow script.
 */
using UnityEngine;
public class BikeAnimController : MonoBehaviour
{

	public AudioClip punchSound;
	public GameObject perticleLeft,particleRight;
	/// <summary>
	/// While this is true, Update re-issues the Stay crossfade every frame, which pins the rider in
	/// place.
	/// </summary>
	public bool player2Ai;
	/// <summary>
	/// When set, RideStill and RideAgain toggle player2Ai, so the rider is held still between the
	/// 1.5 and 4 second marks.
	/// </summary>
	public bool playerDropOnSelection;
	
	// Use this for initialization
	void Start ()
	{

		Invoke("RideAgain",4);
		Invoke("RideStill",1.5f);

		// Speed 2 plays these clips at double rate; Stay, Down and Hit are not changed here.
		animation ["Punch"].speed = 2;
		animation ["Kick"].speed = 2;
		animation ["Ride"].speed = 2;
		animation ["Boost"].speed = 2;
		animation ["Nos"].speed = 2;
	}

	void RideStill(){

		animation.CrossFade("Stay");

		if (playerDropOnSelection) {
			player2Ai = true;
		}
	}

	public void KickAnim ()
	{

		if (GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX")) {
			GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX").GetComponent<player2Animations> ().KickAnim ();
		}

		animation.CrossFade ("Kick");
		animation.PlayQueued ("Ride");
	}

	public void PunchAnim ()
	{

		if (GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX")) {
			GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX").GetComponent<player2Animations> ().PunchAnim ();
		}	
		audio.clip = punchSound;
		audio.Play ();

		animation.CrossFade ("Punch");
		animation.PlayQueued ("Ride");
	}

	public void NOSPounch ()
	{
		audio.clip = punchSound;
		audio.Play ();
	}

	public void BikeUp ()
	{	

		if (GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX")) {
			GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX").GetComponent<Animation> ().animation.CrossFade ("Nos");
			GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX").GetComponent<Animation> ().animation.PlayQueued ("Ride");
		}
		animation.CrossFade ("Nos");
		animation.PlayQueued ("Ride");
	}

	public void RideAgain ()
	{

		if (GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX")) {
			GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX").GetComponent<Animation> ().animation.CrossFade ("Ride");
		}

		perticleLeft.gameObject.SetActive (false);
		particleRight.gameObject.SetActive (false);
		
		animation.CrossFade ("Ride", 2);
		if (playerDropOnSelection) {
			player2Ai = false;
		}
	}

	public void Boost ()
	{

		if (GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX")) {
			GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX").GetComponent<Animation> ().animation.CrossFade ("Boost");
		}

		perticleLeft.gameObject.SetActive (true);
		particleRight.gameObject.SetActive (true);
		animation.CrossFade ("Boost", 2);
	}

	public void DropBike ()
	{
		animation.CrossFade ("Down", 2);
		// After 1.4 seconds, RemoveAnim disables the Animation component, freezing the rider part
		// way through the 2-second Down fade.
		Invoke ("RemoveAnim", 1.4f);
		GameObject.Find ("Main Camera").GetComponent<MotorCamera> ().enabled = false;
		GameObject.Find ("Main Camera").GetComponent<SmoothFollow> ().enabled = true;
	}

	public void HitBike ()
	{
		animation.CrossFade ("Hit", 2);
		// RideAgain also clears the boost particles and, when playerDropOnSelection is set, resets
		// player2Ai.
		Invoke ("RideAgain", 0.5f);
	}

	public void RemoveAnim ()
	{
		GetComponent<Animation> ().enabled = false;
	}

	void Update ()
	{
		if (player2Ai) {
			animation.CrossFade ("Stay", 2);	
		}
	}
}
