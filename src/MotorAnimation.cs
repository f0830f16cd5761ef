using UnityEngine;

public class MotorAnimation : MonoBehaviour {
	public float maxLean = 30;

	// Leans the bike into its steering.
	void Update () {
		transform.eulerAngles = new Vector3 (0, 0, -GetComponent<MotorControl> ().steer * maxLean);
	}
}
