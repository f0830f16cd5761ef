/*
 * Asks the EnvironmentController to change the environment when this object enters
 * "PoinToNextNodeTrigger", at most once per five seconds.
 */
using UnityEngine;

public class FindTrigger : MonoBehaviour {
	bool StopTouching;
	// Use this for initialization
	void Start () {
	
	}
	void ResetTrigger(){
		StopTouching = false;
	}
	void OnTriggerEnter(Collider other){
		// StopTouching blocks repeats until ResetTrigger clears it.
		if (other.gameObject.name == "PoinToNextNodeTrigger" && !StopTouching) {
			StopTouching = true;
			GameObject.Find ("EnvironmentController").GetComponent<EnvironmentController> ().SendMessage ("ChangeEnv");
			Debug.Log ("callHere");
			Invoke ("ResetTrigger", 5.0f);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
