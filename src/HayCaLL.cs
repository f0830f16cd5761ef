using UnityEngine;
using Heyzap;

public class HayCaLL : MonoBehaviour {
	// Use this for initialization
	void Start () {
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
	}

	/// <summary>
	/// Falls back to an interstitial whenever no video ad is available.
	/// </summary>
	private void ShowVideoAdds()
	{
		if(HZVideoAd.IsAvailable())
		{
			HZVideoAd.Show();
		}
		else
		{
			HZInterstitialAd.Show();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
