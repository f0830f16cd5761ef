/*
 * Counts trigger entries into objects named CheckPoint. Each one adds 30 seconds to the lap timer,
 * and the fourth sends GameWin.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {
	
	int count;
	 bool LockMe;
	
	
	void Start () {
	 
	}
	
	void RestMe (){
		LockMe = false;
	}
	void OnTriggerEnter(Collider col){

		if(col.gameObject.name == "CheckPoint"  && LockMe == false){
			Debug.Log("sssssss");
			// LockMe ignores further hits for 5 seconds, until RestMe clears it.
			LockMe = true;
			count++;
			Invoke("RestMe",5);
			GameObject.Find("GAMECONTROLLER").GetComponent<GameController>().lapTimeCounter += 30;
			if(count == 4){
				GameObject.Find("GAMECONTROLLER").GetComponent<GameController>().SendMessage("GameWin");
			}
		}

	}


	
	void Update () {
	
	}
}
