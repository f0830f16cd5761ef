/*
 * Each frame, aligns the object with the camera's view plane and gives it the camera's up
 * direction.
 */
using UnityEngine;

public class CameraFacingBillboard : MonoBehaviour {
    public Camera m_Camera;
	void Update(){
        transform.LookAt(transform.position + m_Camera.transform.rotation * Vector3.back, 
		m_Camera.transform.rotation * Vector3.up);
	}
}
