// Stand-in for the Google Mobile Ads Unity plugin (GoogleMobileAds.Api): no ad service is reached;
// an interstitial loads at once and, when shown, prints one line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		// A shown interstitial is spent until the next request.
		public void Show ()
		{
			loaded = false;
			Engine.Print ("Ad: interstitial " + adUnitId + " shown");
		}
	}
}
