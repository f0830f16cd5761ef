using UnityEngine;

public class hideTime : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnEnable()
	{
		// Runs on every enable, so each activation hides the object two seconds later.
		Invoke("HideMe", 2f);
	}
	void HideMe()
	{
		this.gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
