using UnityEngine;

public class MotorGUI : MonoBehaviour {

	// Hands the touch and tilt controls to the bike each frame while enabled.
	void Update () {
		GetComponent<MotorControl> ().accel = GUI_Controller.Accer;
		GetComponent<MotorControl> ().steer = GUI_Controller.Steer;
	}
}
