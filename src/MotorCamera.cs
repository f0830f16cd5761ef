/*
 * Turns the camera every LateUpdate to face the Motorcycle it finds at Start.
 */
using UnityEngine;

public class MotorCamera : MonoBehaviour {
	GameObject bike;

	void Start () {
		bike = GameObject.Find ("Motorcycle");
	}

	void LateUpdate () {
		transform.LookAt (bike.transform);
	}
}
