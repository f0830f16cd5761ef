using UnityEngine;

public class MotorControl : MonoBehaviour {
	public float accel;
	public float steer;
	public float speed = 20;
	public float turnSpeed = 5;

	void FixedUpdate () {
		// Forward as accel says and sideways as steer says; the vertical speed is kept.
		rigidbody.velocity = new Vector3 (steer * turnSpeed, rigidbody.velocity.y, accel * speed);
	}
}
