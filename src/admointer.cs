using UnityEngine;

public class admointer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("CallM",4);
	}
	
	void CallM()
	{
		// Expects GoogleMobileAdsDemoScript on this same GameObject; runs four seconds after
		// Start.
		GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
