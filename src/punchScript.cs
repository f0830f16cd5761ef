/*
 * When the player enters this trigger, plays a punch on a2, calls the Motorcycle's collision
 * handler, then after two seconds switches a2 back to riding and re-arms the trigger.
 */
using UnityEngine;


public class punchScript : MonoBehaviour {



	public GameObject a2;
	public bool Once;

	// Use this for initialization
	private void Start () {

		animation ["Punch"].speed = 2f;
		animation ["Ride"].speed = 2f;

	}

	void punchAi() {

		a2.animation.CrossFade ("Punch");
		Invoke("RideAgain",2f);
	}

	void OnTriggerEnter(Collider other){
	// Once stays set until RideAgain runs, so repeat entries within those two seconds are ignored.
	if (!Once && other.gameObject.tag == "Player") {
			Once = true;
			punchAi();
			GameObject.Find ("Motorcycle").GetComponent<FindCollion> ().findCollision ();
		}
	
	}

	void RideAgain() {

		
			a2.animation.CrossFade ("Ride");
			Once = false;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
