using UnityEngine;

using ChartboostSDK;

	public class ShowMe : MonoBehaviour {

		// Use this for initialization
		void Start () {
			
		}

		// Update is called once per frame
		void Update () {
			// Each new left-button press or tap shows a home screen interstitial.
			if(Input.GetMouseButtonDown(0))
			{
				Chartboost.showInterstitial(CBLocation.HomeScreen);
			}
		}
	}
