// Stand-ins for the ad SDKs (Chartboost, Heyzap, Unity Ads, Google Mobile Ads): each prints what is
// asked of it, serves no ad and never pays.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation ();

		public override string ToString () { return "Home Screen"; }
	}

	public static class Chartboost
	{
		public static void showInterstitial (CBLocation location) { Debug.Log ("Chartboost: interstitial asked at " + location + ", none served"); }
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisherId, int options) { Debug.Log ("Heyzap: started for " + publisherId); }
	}

	public static class HZVideoAd
	{
		public static bool IsAvailable () { return false; }
		public static void Show () { Debug.Log ("Heyzap: video asked, none served"); }
	}

	public static class HZInterstitialAd
	{
		public static void Show () { Debug.Log ("Heyzap: interstitial asked, none served"); }
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported = true;

		public static void Initialize (string gameId, bool testMode) { Debug.Log ("Unity Ads: initialised for " + gameId); }

		public static void Show (string zoneId, ShowOptions options)
		{
			Debug.Log ("Unity Ads: video asked, none served");
			options.resultCallback (ShowResult.Failed);
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

/// <summary>
/// The Google Mobile Ads demo script: the message its screen shows, and interstitials it never has.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static string OutputMessage;

	public void ShowInterstitial () { Debug.Log ("Google Mobile Ads: interstitial asked, none loaded"); }
}
