/*
 * Drives the main menu and level select through clicks, toggles, keys and waits, and checks what
 * each screen shows, saves and loads: the loading bar, the music and sound settings, the help
 * pages, the store links and quitting, the area pages with their stories and locks, the scenes
 * loaded for missions and endless mode, the objective panel and the car's drive.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstStartPlaysTheLoadingBarOnceShowsCashAndStartsTheMusic ()
	{
		// On a fresh start the loading bar shows with the starting 500 cash and music, and coming
		// back from level select after it ends must not play it again.
		Assert.True (Active ("LoadingImage"));
		Assert.Equal ("500", TextOf ("Cash"));
		Assert.Contains ("playing Music", Shown ("SoundController"));
		Do ("wait 10");
		Assert.False (Active ("LoadingImage"));
		Do ("click SMode", "click Back");
		Assert.False (Active ("LoadingImage"));
	}

	[Fact]
	public void SettingsTogglesSaveMusicAndSoundAndAreShownOnTheNextStart ()
	{
		Do ("click Setting", "toggle Music");
		// Turning Music off saves 0 under "music" and stops the music at once, and turning it back
		// on restarts it.
		Assert.Equal (0, PlayerPrefs.GetInt ("music"));
		Assert.DoesNotContain ("playing", Shown ("SoundController"));
		Do ("toggle Music");
		Assert.Contains ("playing Music", Shown ("SoundController"));
		Do ("toggle Music", "toggle Sound", "click Close");
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
		Assert.False (Active ("SettingPanel"));

		// Begin starts the game again on the same prefs, so the settings panel must show the saved
		// off states and the music must stay silent.
		Program.Begin (Prefs);
		Do ("click Setting");
		Assert.Equal ("  Music off", Shown ("Music"));
		Assert.Equal ("  Sound off", Shown ("Sound"));
		Assert.DoesNotContain ("playing", Shown ("SoundController"));
	}

	[Fact]
	public void HelpPagesGoForwardAndBackHidingEachArrowAtItsEnd ()
	{
		Do ("click Help");
		Assert.False (Active ("HPrev"));
		// Two Next clicks go from page one to page three, the last page, where the Next arrow
		// hides just as the Prev arrow did on page one.
		Do ("click HNext", "click HNext");
		Assert.True (Active ("Help3"));
		Assert.False (Active ("Help2"));
		Assert.False (Active ("HNext"));
		Do ("click HPrev", "click HPrev");
		Assert.True (Active ("Help1"));
		Assert.False (Active ("HPrev"));
		Assert.True (Active ("HNext"));
	}

	[Fact]
	public void RateAndMoreOpenTheStoreAndEscapeAsksBeforeQuitting ()
	{
		Do ("click Rate", "click More");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME", Lines);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", Lines);
		Do ("key Escape");
		Assert.True (Active ("ExitMenu"));
		Do ("click ENo");
		Assert.False (Active ("ExitMenu"));
		Do ("key Escape", "click EYes");
		Assert.Contains ("Application.Quit", Lines);
		Assert.True (Engine.quit);
	}

	[Fact]
	public void LevelSelectPagesAreasTypesEachUnlockedStoryOnceAndTapsOnlyUnlockedMissions ()
	{
		// With SceneLock_1 set to 1 the area on page two is unlocked, so Next leads there while
		// page three stays locked.
		PlayerPrefs.SetInt ("SceneLock_1", 1);
		Do ("click SMode");
		Assert.True (Active ("Story0"));
		Assert.False (Active ("Lock0"));
		Assert.False (Active ("Prev"));
		// An unlocked area's story types itself out over time, so only after the wait is the whole
		// text there.
		Do ("wait 15");
		Assert.StartsWith ("Your Hometown", TextOf ("StoryText"));
		Assert.EndsWith ("town!", TextOf ("StoryText"));
		Do ("click LetsPlay");
		Assert.False (Active ("Story0"));
		Do ("click Mission1");
		Assert.Contains ("Mission1 can't be tapped", Lines);

		Do ("click Next");
		Assert.True (Active ("Area1"));
		Assert.False (Active ("Lock1"));
		Assert.True (Active ("Story1"));
		Do ("wait 15", "click LetsPlay", "click Next");
		Assert.True (Active ("Lock2"));
		Assert.False (Active ("Story2"));
		// There are four area pages, so Next hides on the fourth, and going back shows no story
		// for an area whose story was already read.
		Do ("click Next");
		Assert.False (Active ("Next"));
		Do ("click Prev", "click Prev");
		Assert.False (Active ("Story1"));

		Program.Begin (Prefs);
		Do ("click SMode");
		Assert.False (Active ("Story0"));
	}

	[Fact]
	public void AMissionLoadsItsAreasSceneWithItsNumberAndBackAndStoreLeave ()
	{
		// Opening the store from level select saves Back as 1, the level to return to, so two
		// Backs lead from the store to level select and then to the main menu.
		Do ("click SMode", "click Store");
		Assert.Equal ("GunStore", Engine.Levels[Application.loadedLevel]);
		Assert.Equal (1, PlayerPrefs.GetInt ("Back"));
		Do ("click Back", "click Back");
		Assert.Equal (0, Application.loadedLevel);

		PlayerPrefs.SetInt ("SceneLock_1", 1);
		Do ("click SMode", "click Next", "click Mission0");
		Assert.True (Active ("LoadingImage"));
		Do ("wait 15");
		Assert.Equal ("MilitaryScene", Engine.Levels[Application.loadedLevel]);
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelNumber"));
	}

	[Fact]
	public void EndlessModeIsTappableAsTheMenuSaysAndLoadsTheThreeScenesInTurn ()
	{
		Do ("wait 10");
		Assert.Contains ("EMode can't be tapped", Said ("click EMode"));
		// Each return from a story mission (SceneName "SMode", SceneNumber 1) makes endless mode
		// tappable, and each endless run loads the next of the three scenes, wrapping round to the
		// first.
		foreach (string scene in new[] { "MegaCitySceneWithNewBuildings", "MilitaryScene", "DesertScene", "MegaCitySceneWithNewBuildings" }) {
			PlayerPrefs.SetString ("SceneName", "SMode");
			PlayerPrefs.SetInt ("SceneNumber", 1);
			Application.LoadLevel ("MainMenu");
			Do ("wait 0.1", "click EMode", "wait 12");
			Assert.Equal (scene, Engine.Levels[Application.loadedLevel]);
		}
		// After LevelNumber is set to 1, reloading the menu leaves endless mode untappable again.
		PlayerPrefs.SetInt ("LevelNumber", 1);
		Application.LoadLevel ("MainMenu");
		Assert.Contains ("EMode can't be tapped", Said ("wait 0.1", "click EMode"));
	}

	[Fact]
	public void EndlessModeStartsOnAStartWhoseFirstLaunchBarPlayed ()
	{
		// The first start plays its loading bar fully before the visits and the quit, so on the
		// next start endless mode loads the first endless scene.
		Do ("wait 10", "click SMode", "wait 1", "click Next", "click Back", "quit");
		Program.Begin (Prefs);
		Do ("wait 10", "click EMode", "wait 20");
		Assert.Equal ("MegaCitySceneWithNewBuildings", Engine.Levels[Application.loadedLevel]);
	}

	[Fact]
	public void AMissionOpensOnItsTypedObjectiveAndStartShowsTheGun ()
	{
		// The mission is left on its objective panel: the gun view stays hidden until Start closes
		// that panel and shows the HUD.
		Mission (0, 2, false);
		Assert.False (Active ("GunView"));
		Assert.Equal ("Kill 3 enemies in 1 Min.", TextOf ("LevelDetail"));
		Assert.Equal ("Level Cash: $ 100", TextOf ("LevelCash"));
		Assert.Equal ("Minimum HeadShot: 1", TextOf ("MinHeadShot"));
		Do ("click Start");
		Assert.False (Active ("ObjectivePanel"));
		Assert.True (Active ("GunView"));
		Assert.True (Active ("GamePlayCanvas"));
	}

	[Fact]
	public void TheCarDrivesForwardAndTurnsRoundAfterItsTrigger ()
	{
		Mission (0, 0);
		Do ("wait 20");
		Transform car = GameObject.Find ("Car").transform;
		// After twenty seconds the car has stopped near its trigger, turned round past 180 degrees
		// of yaw, and moves no further.
		Assert.InRange (car.position.z, 480, 490);
		Assert.True (car.rotation.eulerAngles.y > 180);
		float z = car.position.z;
		Do ("wait 1");
		Assert.Equal (z, car.position.z);
	}
}
