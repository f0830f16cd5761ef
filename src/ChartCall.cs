using System;
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using Random = UnityEngine.Random;

	public class ChartCall : MonoBehaviour {
		// Use this for initialization
		void Start () {
			// Waits four seconds after Start before showing the home screen interstitial.
			Invoke("Call",4);
		}
		void Call()
		{
			Chartboost.showInterstitial(CBLocation.HomeScreen);
		}		// Update is called once per frame
		void Update () {
	
		}
	}
