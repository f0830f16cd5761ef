/*
 * Each physics step pushes the rigidbody by device tilt, swapping the accelerometer's y and z axes
 * and scaling by g, regardless of mass.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class ForceFromAccelerometer : MonoBehaviour {
    public float g = 9.8f;
    
    void FixedUpdate () {
        Vector3  vector = new Vector3(Input.acceleration.x, Input.acceleration.z, Input.acceleration.y)*g;
        GetComponent<Rigidbody>().AddForce(vector, ForceMode.Acceleration);
    }
}
