using UnityEngine;

public class DestroyMee : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Any trigger contact removes this object, whatever the other collider is.
	/// </summary>
	void OnTriggerEnter(Collider other){
		Destroy(this.gameObject);

	}
	void Des(){


	}
	// Update is called once per frame
	void Update () {
	
	}
}
