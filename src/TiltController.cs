/*
 * At scene start, disables the CharacterController on the object named Motorcycle.
 */
using UnityEngine;

public class TiltController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	Input.GetAxis("Horizontal");
		GameObject.Find("Motorcycle").GetComponent<CharacterController>().enabled = false;

	}
	
	void update () {
		
	}
}
