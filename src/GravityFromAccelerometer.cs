/*
 * Sets global gravity each frame from device tilt, swapping the y and z axes.
 */
using UnityEngine;

public class GravityFromAccelerometer : MonoBehaviour {
    public float g = 9.8f;
    void Update () {
        Physics.gravity = new Vector3(Input.acceleration.x, Input.acceleration.z, Input.acceleration.y)*g;
    }
}
