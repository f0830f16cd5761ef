/*
 * Fills a results label each time it is enabled. The first flag that is set picks distance, cash
 * earned this run, or total stored cash.
 */
using UnityEngine;

public class PlayerData : MonoBehaviour {

	public bool distBool;
	public bool cashEanedBool;
	public bool TotalCashBool;
	
	public int TotalCash;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {
		if(distBool == true) {
			// For example, 123.7 metres shows as 123M.
			GetComponent<UILabel>().text = string.Empty + Mathf.FloorToInt(GameObject.Find("GameController").GetComponent<GameController1>().Distance) +"M";
		}else if (cashEanedBool == true){
		
			 TotalCash = PlayerPrefs.GetInt("cashColleted");
			// Earned cash is the current stored cash minus the baseline read at scene start; for
			// example, 140 - 100 shows 40.
			TotalCash = TotalCash - GameObject.Find("GameController").GetComponent<GameController1>().cashEarned;
			GetComponent<UILabel>().text =string.Empty + TotalCash;
		}else if (TotalCashBool == true) {
			GetComponent<UILabel>().text =string.Empty + PlayerPrefs.GetInt("cashColleted");
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
