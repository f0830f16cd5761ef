using UnityEngine;

public class FollowPlayer : MonoBehaviour {
	GameObject player;
	public float DistaceInZ;
	float diffferance;
	float GapBoth;

	// Use this for initialization
	void Start () {
	


	player = GameObject.FindGameObjectWithTag ("car");
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps its own x, fixes height at 1.14 and stays DistaceInZ from the player along z.
		transform.position= new Vector3(transform.position.x,1.14f,player.transform.position.z+ DistaceInZ );
	}
}
