/*
 * Rewards the player for hitting an AI rider. On the second Player trigger entry it adds 20 to the
 * stored cash, turns the Follow object sideways and halves time. WaitDrop then restores time and
 * removes the rider.
 */
using UnityEngine;

public class AIHITFINDER : MonoBehaviour {

	public GameObject AiPlayer;
	public GameObject ParentAiPlayer;
	private bool Once;
	int cash;
	int count = 0;
	void Start () {
	 
		Once = false;
	}
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "Player"){
			 
			if(!Once){
				// The first Player entry only arms the counter. The reward path runs from the
				// second entry, and Once blocks any entries after that.
				if(count == 0){
				count = 1;	
				}
				else {
					Once = true;
			 
				GameObject.Find("GameController").GetComponent<MoterCycleController>().WaitInstiateTenSec();
				
				cash = PlayerPrefs.GetInt("cashColleted");
				cash = cash + 20 ;
				PlayerPrefs.SetInt("cashColleted",cash);
					 
				if(gameObject.name == "Ai1"){
				GameObject thisPlayer =  GameObject.Find("Follow");
				thisPlayer.transform.eulerAngles = new Vector3(2.61f,-90,-1);
				}else {
					GameObject thisPlayer =  GameObject.Find("Follow");
				thisPlayer.transform.eulerAngles = new Vector3(2.61f,90,-1);
				}
				 
				// Invoke counts scaled time, so at timeScale 0.5 this fires after about one real
				// second.
				Invoke("WaitDrop",0.5f);
				Time.timeScale = 0.5f;
				 
				}
			}
		}
		
		Debug.Log(col.gameObject.tag);
		
	}
	void WaitDrop (){
		  Time.timeScale = 1;
		  GameObject thisPlayer =  GameObject.Find("Follow");
		  thisPlayer.transform.eulerAngles = new Vector3(2.61f,0,-1);
		 
		 GameObject.Find("GameController").GetComponent<GameController1>().Cash20Plus();
		AiPlayer.GetComponent<Animation>().enabled = false;
		ParentAiPlayer.GetComponent<FollowPlayer>().enabled = false;
		 Destroy(ParentAiPlayer,2);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
