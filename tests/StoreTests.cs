/*
 * Checks the gun store: it opens from the main menu, level select and pause, and Back returns to
 * where it came from; it pages through eight priced guns; buying takes the price once and needs
 * enough cash; and a mission that needs a better gun sends the player to that gun.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Play
{
	[Fact]
	public void TheStoreOpensFromEachScreenAndBackReturnsThere ()
	{
		Do ("click Store");
		Assert.Equal ("GunStore", Engine.Levels[Application.loadedLevel]);
		Do ("click Back");
		Assert.Equal (0, Application.loadedLevel);
		Do ("click SMode", "click Store", "click Back");
		Assert.Equal (1, Application.loadedLevel);
		Mission (0, 0);
		Do ("click Pause", "click Store", "click Back");
		// Back from the store opened in a paused mission goes to level select, not back into the
		// mission.
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void TheStorePagesThroughEightGunsWithPricesHidingEachArrowAtItsEnd ()
	{
		Do ("click Store");
		Assert.Equal ("Gun 1", TextOf ("GunName"));
		// Prices run from $800 for gun 1 to $6500 for gun 8, and Prev hides on the first gun as
		// Next does on the last.
		Assert.Equal ("$ 800", TextOf ("Price"));
		Assert.False (Active ("Prev"));
		for (int gun = 2; gun <= 8; gun++)
			Do ("click Next");
		Assert.Equal ("Gun 8", TextOf ("GunName"));
		Assert.Equal ("$ 6500", TextOf ("Price"));
		Assert.False (Active ("Next"));
		Assert.Contains ("playing Click", Shown ("GunStoreManager"));
		Do ("click Prev");
		Assert.Equal ("Gun 7", TextOf ("GunName"));
		Assert.True (Active ("Next"));
	}

	[Fact]
	public void BuyingTakesThePriceOnceAndTooLittleCashBuysNothing ()
	{
		Do ("click Store", "click Buy");
		Assert.Equal ("Not enough cash", TextOf ("Message"));
		Assert.Equal (500, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("BuyGun_1"));
		PlayerPrefs.SetInt ("Cash", 1000);
		Do ("click Buy");
		// With 1000 cash, buying gun 1 at 800 leaves 200, while the starting 500 was too little.
		Assert.Equal (200, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BuyGun_1"));
		Assert.Equal ("Owned", TextOf ("Status"));
		Assert.Contains ("Buy can't be tapped", Said ("click Buy"));
		Assert.Equal (200, PlayerPrefs.GetInt ("Cash"));
	}

	[Fact]
	public void AMissionThatNeedsAGunOpensTheStoreAtItAndStartsOnceItIsBought ()
	{
		Mission (0, 4, false);
		Assert.False (Active ("Start"));
		Assert.Equal ("Upgraded Gun Needed ", TextOf ("UpgradeGunText"));
		Do ("click UpgradeGun");
		// The store opens at the gun the mission needs: gun 1 for mission 4 of area 0, and gun 2
		// for area 1's first mission.
		Assert.Equal ("Gun 1", TextOf ("GunName"));
		PlayerPrefs.SetInt ("Cash", 1000);
		Do ("click Buy", "click Back");
		Assert.Equal (1, Application.loadedLevel);
		Mission (0, 4, false);
		Assert.True (Active ("Start"));
		Assert.Equal ("Kill 3 enemies in 1 Min.", TextOf ("LevelDetail"));

		Mission (1, 0, false);
		Do ("click UpgradeGun");
		Assert.Equal ("Gun 2", TextOf ("GunName"));
	}
}
