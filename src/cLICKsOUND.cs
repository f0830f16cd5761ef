using UnityEngine;

public class cLICKsOUND : MonoBehaviour {
	public AudioClip ClickSound;

	// Use this for initialization
	void Start () {
	
	}
	
	void ClickMe2()
	{
		// PlayOneShot lets overlapping clicks sound together instead of cutting each other off.
		audio.PlayOneShot(ClickSound);
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
