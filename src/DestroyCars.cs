using UnityEngine;

public class DestroyCars : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider col){
	
		// Only these exact names match, so a renamed or "(Clone)" copy passes through.
		if(col.gameObject.name =="Model_Cars_Public_Newsvan" ||col.gameObject.name =="Model_Cars_Taxicab" ){
			Destroy(col.gameObject);
			Debug.Log("destroy");
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
