using UnityEngine;

public class DisableMe : MonoBehaviour {
	public float time;
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable() {

		// Runs on each enable, so a reused object hides again after time seconds.
		Invoke("Disable", time);
	}

	void Disable() {
		gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
