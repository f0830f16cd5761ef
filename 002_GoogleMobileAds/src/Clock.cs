using UnityEngine;

public class Clock : MonoBehaviour {
	public UILabel clock;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Score counts 25 per second since start; 4 seconds shows 100.
		clock.text = string.Empty + Mathf.Floor( Time.time * 25 );
	}
}
