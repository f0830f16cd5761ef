/*
 * Plays a kick on biker1 when a specifically named object enters this trigger, along with a kick
 * sound. biker1 returns to riding 1.3 seconds later through a delayed Invoke.
 */
using UnityEngine;

public class AIAnimations : MonoBehaviour
{

	public GameObject biker1;
	public GameObject biker2;

	public AudioClip kick;
		
	// Use this for initialization
	void Start ()
	{
		animation ["Kick"].speed = 2;

	}

	void ResetBike1 ()
	{
		biker1.animation.CrossFade ("Ride");
	}
	void ResetBiker2 ()
	{
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "Tallguy-on-honda-cbr_animated-FBX1") {
			biker1.animation.CrossFade ("Kick");
			Invoke ("ResetBike1", 1.3f);
			audio.clip = kick;
			audio.Play ();
		}
	}
	// Update is called once per frame
	void Update ()
	{
	}
}
