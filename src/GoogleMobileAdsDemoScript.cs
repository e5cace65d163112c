/*
 * Builds a fresh interstitial for the unit id on each RequestInterstitial and starts it loading;
 * ShowInterstitial shows it only once loaded, and before any request or load only logs.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Requests and shows the screen's interstitial ad.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public string interstitialAdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	InterstitialAd interstitial;

	public void RequestInterstitial ()
	{
		interstitial = new InterstitialAd (interstitialAdUnitId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowInterstitial ()
	{
		if (interstitial != null && interstitial.IsLoaded ())
		{
			interstitial.Show ();
		}
		else
		{
			Debug.Log ("Interstitial is not ready yet");
		}
	}
}
