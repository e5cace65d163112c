/*
 * Checks that every place an interstitial is offered (the start, settings, level select, a mission
 * tap, pause, a win and a time-out) either logs it as shown or logs that it is not ready, and that
 * setting a placement's flag to "0" makes it log neither.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests : Play
{
	const string Shown_ = "Ad: interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown";
	const string NotReady = "Interstitial is not ready yet";

	[Fact]
	public void EachPlacementShowsItsScreensInterstitialOrSaysItIsNotReady ()
	{
		Assert.Contains (Shown_, Lines);
		Assert.Contains (NotReady, Said ("click Setting"));
		Assert.Contains (NotReady, Said ("click Close", "click SMode"));
		Assert.Contains (Shown_, Said ("click Mission0"));
		Mission (0, 0);
		Assert.Contains (Shown_, Said ("click Pause"));
		Assert.Contains (NotReady, Said ("click Resume", "click Pause"));
		Do ("click Resume");
		foreach (GameObject enemy in Enemies ())
			Shoot (enemy);
		Assert.Contains (Shown_, Said ("wait 2.5"));
		Mission (0, 0);
		Assert.Contains (Shown_, Said ("wait 40"));
	}

	[Fact]
	public void APlacementWhoseFlagIsZeroShowsNothing ()
	{
		// JsonParsing keeps this flag in static state, so the finally puts "1" back for the tests
		// that follow.
		JsonParsing.str_AMinterstitial_onsetting = "0";
		try {
			Assert.Empty (Said ("click Setting"));
		} finally {
			JsonParsing.str_AMinterstitial_onsetting = "1";
		}
	}
}
