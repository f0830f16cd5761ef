/*
 * Keeps a persisted cash total shown on a label, adding 10 and saving it each time a
 * riskCalls-tagged trigger is entered.
 */
using UnityEngine;

public class CalculateRiskCalls : MonoBehaviour
{

	public UILabel cashLabel;
	int cashCollected;
	bool restTrigger;
	public GameObject riskText;

	void Start ()
	{
		if (PlayerPrefs.HasKey ("cashColleted")) {
			cashCollected = PlayerPrefs.GetInt ("cashColleted");
		} else {
			PlayerPrefs.SetInt ("cashColleted", 0);
		}
		cashLabel.text = "" + cashCollected;
	}

	void ResetBool(){
		restTrigger = false;
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "riskCalls" && !restTrigger) {
			// restTrigger blocks further rewards until ResetBool runs 3 seconds later, so repeated
			// trigger contacts pay only once per window.
			restTrigger = true;
			Debug.Log ("dsasafafas");
			cashCollected += 10;
			cashLabel.text = "" + cashCollected;
			PlayerPrefs.SetInt ("cashColleted", cashCollected);
			Invoke("ResetBool",3f);
			riskText.SetActive(true);
		}
	}

	void Update ()
	{
	
	}
}
