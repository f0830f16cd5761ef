/*
 * Initializes Unity Ads on Awake if the platform supports it, otherwise logs that it does not, and
 * can show an ad whose result is logged.
 */
using System;
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using Random = UnityEngine.Random;
using UnityEngine.Advertisements;

public class AdvertisementTest : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if (Advertisement.isSupported) {
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID",false);
		} else {
			Debug.Log ("Platform not supported");
		}
	
	}

	private static Action<ShowResult> bt;
		private void ShowVid()
		{		
		ShowOptions options = new ShowOptions();
        // The callback only logs the outcome; nothing is granted or changed based on it.
        options.resultCallback = result =>
        {
            Debug.Log(result.ToString());
        };

       Advertisement.Show(null, options);
		}
		 void OnGUI () {
		}
	}
