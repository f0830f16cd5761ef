/*
 * Turns the bike's collisions into damage and crashes. A "huddle"-tagged hit stops the bike,
 * audio, UI and camera follow at once. "Ai"-tagged hits, or calls to findCollision, take health
 * until the fifth hit, which crashes through DropMe. Both crash paths call SetRoot three seconds
 * later to show the game-over object.
 */
using UnityEngine;

public class FindCollion : MonoBehaviour {
		
		public UISlider health;
		/// <summary>
		/// While true, further "Ai" collisions are ignored; each counted hit sets it, and ResetBar
		/// clears it two seconds later.
		/// </summary>
		bool resetHealth;
		public GameObject Rider;
		public GameObject GameOver;
		public GameObject UI;
		/// <summary>
		/// Counts damaging hits from 0 up to 4; only Start clears it.
		/// </summary>
		private int hitCounter;
		// Use this for initialization
		void Start () {
			resetHealth = false;
		hitCounter = 0;
		}
		void ResetBar(){
			resetHealth = false;
		}
		/// <summary>
		/// Stops bike control and animation, turns on gravity, freezes the score clock and halts
		/// the Ai1/Ai2 pursuers, found by their scene names or their "(Clone)" names.
		/// </summary>
		void DropMe(){
		GameObject motorCycle = GameObject.Find ("Motorcycle");
		motorCycle.GetComponent<MotorControl> ().enabled = false;
		motorCycle.GetComponent<MotorAnimation>().enabled = false;
		motorCycle.GetComponent<Rigidbody> ().useGravity = true;
		GameObject.Find ("ClockLabel").GetComponent<Clock> ().enabled = false;
		Rider.GetComponent<BikeAnimController> ().SendMessage ("DropBike");
		if (GameObject.Find ("Ai1") && GameObject.Find ("Ai1").GetComponent<FollowPlayer> ()) {
			GameObject.Find ("Ai1").GetComponent<FollowPlayer> ().enabled = false;
			
				} else if (GameObject.Find ("Ai1(Clone)")){
			GameObject.Find ("Ai1(Clone)").GetComponent<FollowPlayer> ().enabled = false;
			
				}
		if (GameObject.Find ("Ai2")) {
			GameObject.Find ("Ai2").GetComponent<FollowPlayer> ().enabled = false;
				}
		else if (GameObject.Find ("Ai2(Clone)")){
		GameObject.Find ("Ai2(Clone)").GetComponent<FollowPlayer> ().enabled = false;
		
		}
			Invoke ("SetRoot", 3);
		Debug.Log ("work");
		
	}
		void ResetGravity(){
			GameObject.Find ("Motorcycle").GetComponent<Rigidbody> ().useGravity = true;
		}
		void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "huddle") {
			GameObject motorCycle = GameObject.Find ("Motorcycle");
			GameObject mainCamera = GameObject.Find ("Main Camera");
			motorCycle.GetComponent<MotorControl> ().enabled = false;
			motorCycle.GetComponent<MotorAnimation>().enabled = false;
			mainCamera.GetComponent<PlayAudio>().StopAudioPlay();
			motorCycle.GetComponent<AudioSource> ().enabled = false;
			UI.SetActive(false);
		


			Rider.GetComponent<BikeAnimController> ().SendMessage ("DropBike");
			if (GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX")) {
				GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX").GetComponent<player2Animations> ().dropMehere ();
			}
			mainCamera.GetComponent<FollowPlayer> ().enabled = false;
			Invoke ("SetRoot", 3);
		}
		if (col.gameObject.tag == "Ai" && !resetHealth) {
			resetHealth = true;
			Debug.Log("tang");
			health.value -= 0.2f;
		
				// Example: hits one to four raise hitCounter from 0 to 4 and take 0.2 health each;
				// the fifth finds 4 and crashes after 1.0 health in total.
				if (hitCounter < 4) {
					hitCounter++;
					Invoke ("ResetBar", 2f);
					Rider.GetComponent<BikeAnimController> ().SendMessage ("HitBike");
				} else {
					DropMe();
					if(GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX")){
					GameObject.Find ("Tallguy-on-honda-cbr_animated-FBX").GetComponent<player2Animations>().dropMehere();
				}
				}
		}

	}
	/// <summary>
	/// Same damage path, but it sets resetHealth without checking it, so it counts even inside the
	/// two-second window.
	/// </summary>
	public void findCollision(){
				resetHealth = true;
				health.value -= 0.2f;
		
				if (hitCounter < 4) {
					hitCounter++;
					Invoke ("ResetBar", 2f);
					Rider.GetComponent<BikeAnimController> ().SendMessage ("HitBike");
				} else {
			
			DropMe();
			Debug.Log("herer");
				}
	}

		void SetRoot(){
			GameOver.SetActive(true);
			GameObject.Find ("Fatguy-on-harley_animated-FBX").transform.parent = null;
		}
		// Update is called once per frame
		void Update () {
	
		}
}
