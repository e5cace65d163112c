/*
 * Plays story and endless missions and checks the HUD, the kills, the results and the saved prefs:
 * rounds and reloads, head and body shots, wins, fails on objective, time, death or spent rounds,
 * the cash and unlocks each pays, the health button, pause and the ways out, and endless-mode
 * waves.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Play
{
	[Fact]
	public void TheHudCountsRoundsReloadsThreeAtATimeAndFailsWhenAllAreSpent ()
	{
		Mission (0, 1);
		Do ("wait 0.2");
		// The first figure is the spare rounds and the second the loaded ones: from 15/3 one shot
		// gives 15/2, and two more empty the three loaded rounds and reload three from the spares,
		// giving 12/3.
		Assert.Equal (" 15/3", TextOf ("Bullets"));
		Do ("fire", "wait 0.2");
		Assert.Equal (" 15/2", TextOf ("Bullets"));
		Do ("fire", "wait 0.2", "fire", "wait 0.2");
		Assert.Equal (" 12/3", TextOf ("Bullets"));
		// Fifteen more shots spend the last 12 spares and the 3 loaded rounds, so the mission
		// fails on spent rounds.
		for (int shot = 0; shot < 15; shot++)
			Do ("fire", "wait 0.2");
		Do ("wait 2.5");
		Assert.Equal (" ' Bullets End ' ", TextOf ("Reason"));
	}

	[Fact]
	public void AHeadShotKillsAtOnceAndTwoBodyShotsKillEachWithItsImage ()
	{
		Mission (0, 0);
		List<GameObject> enemies = Enemies ();
		Shoot (enemies[0]);
		Assert.False (enemies[0].activeSelf);
		Assert.True (Active ("HeadShotImage"));
		// With a target of two, one kill shows "1 / 2" and leaves the EnemyCount slider at 1, the
		// number of enemies still to kill.
		Assert.Equal ("1 / 2", TextOf ("EnemyCountText"));
		Assert.Equal (1, GameObject.Find ("EnemyCount").GetComponent<Slider> ().value);
		// Shoot with false is a body shot: the first leaves the enemy up and the second kills it.
		Shoot (enemies[1], false);
		Assert.True (enemies[1].activeSelf);
		Shoot (enemies[1], false);
		Assert.False (enemies[1].activeSelf);
		Assert.True (Active ("BodyShotImage"));
		Assert.Equal ("2 / 2", TextOf ("EnemyCountText"));
		Assert.Equal (0, GameObject.Find ("EnemyCount").GetComponent<Slider> ().value);
	}

	[Fact]
	public void KillingTheTargetWithEnoughHeadShotsUnlocksTheNextMissionAndPays ()
	{
		Mission (0, 2);
		foreach (GameObject enemy in Enemies ())
			Shoot (enemy);
		Do ("wait 2.5");
		Assert.True (Active ("LevelCompletedPanel"));
		// The win unlocks mission 3 of area 0 under "0_LevelLock_3" and pays the 100 level cash
		// plus 20 per headshot.
		Assert.Equal (1, PlayerPrefs.GetInt ("0_LevelLock_3"));
		Assert.Equal (500 + 100 + 3 * 20, PlayerPrefs.GetInt ("Cash"));
		Do ("wait 5", "click NextLevel");
		Assert.Contains ("Mission3 [button]", Shown ("Mission3"));

		// Winning the area's last mission, with six kills, unlocks the next area under
		// "SceneLock_1".
		Mission (0, 7);
		for (int kill = 0; kill < 6; kill++)
			Shoot (Enemies ()[0]);
		Do ("wait 2.5");
		Assert.Equal (1, PlayerPrefs.GetInt ("SceneLock_1"));
	}

	[Fact]
	public void TooFewHeadShotsFailTheObjectiveAndPayShotCashOnly ()
	{
		Mission (0, 3);
		foreach (GameObject enemy in Enemies ()) {
			Shoot (enemy, false);
			Shoot (enemy, false);
		}
		Do ("wait 2.5");
		Assert.Equal (" ' Objective Incomplete ' ", TextOf ("Reason"));
		// Two body shots kill each of the three enemies, paying 10 per kill and no level cash, and
		// mission 4 stays locked.
		Assert.Equal (500 + 3 * 10, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("0_LevelLock_4"));
		// The fail panel counts up the cash too, then lets its buttons be tapped.
		Do ("wait 2");
		Assert.Equal ("30", TextOf ("CashEarned"));
		Assert.Equal ("  Restart [button]", Shown ("Restart"));
	}

	[Fact]
	public void TheTimerTicksItsLastTenSecondsAndEndsOnTimeOut ()
	{
		Mission (0, 0);
		Shoot (Enemies ()[0]);
		Do ("wait 45");
		// With one kill made, 45 seconds in comes before the last ten seconds, so no tick plays;
		// at 52 seconds it does.
		Assert.DoesNotContain ("playing", Ticks ());
		Do ("wait 7");
		Assert.Contains ("playing Tick", Ticks ());
		// The last kill, in the two seconds before the fail panel, doesn't win as well.
		Do ("wait 7");
		Shoot (Enemies ()[0]);
		Do ("wait 3");
		Assert.Equal (" ' Time Out ' ", TextOf ("Reason"));
		// Only the first kill's 20 is paid: the late kill adds nothing and mission 1 stays locked.
		Assert.Equal (500 + 20, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("0_LevelLock_1"));
	}

	[Fact]
	public void TheEnemiesShoutAndTheirShotsKillAnIdlePlayer ()
	{
		Mission (0, 0);
		Do ("wait 1.2");
		Assert.Contains ("playing Shout", Shown ("GameManager"));
		Do ("wait 35.5");
		// Left idle, the player's HP slider reaches 0 by about 36.7 seconds, and the dead object
		// shows for 2.5 seconds before the You Died panel.
		Assert.Equal (0, GameObject.Find ("PlayerHP").GetComponent<Slider> ().value);
		Assert.True (Active ("PlayerDeadObj(Clone)"));
		Do ("wait 2.5");
		Assert.False (Active ("PlayerDeadObj(Clone)"));
		Assert.Equal (" ' You Died ' ", TextOf ("Reason"));

		// A shot that kills the player in the two seconds after a win doesn't fail it as well.
		PlayerPrefs.SetInt ("BuyGun_6", 1);
		// Owning gun 6 lets this mission start rather than wait on an upgraded gun.
		Mission (3, 0);
		Do ("wait 27.5");
		Shoot (Enemies ()[0]);
		Shoot (Enemies ()[0]);
		Do ("wait 3");
		Assert.True (Active ("LevelCompletedPanel"));
		Assert.Equal (500 + 250 + 2 * 20, PlayerPrefs.GetInt ("Cash"));
	}

	[Fact]
	public void HealthAddsEightHPAndWaitsThirtySecondsOfPlay ()
	{
		Mission (0, 0);
		Shoot (Enemies ()[0]);
		DamageManagerS player = GameObject.Find ("Player").GetComponent<DamageManagerS> ();
		Do ("click Health");
		// HP 108 means 8 was added to the player's 100, and the button then stays untappable until
		// thirty seconds of play have passed.
		Assert.Equal (108, player.HP);
		Do ("wait 29");
		Assert.Contains ("Health can't be tapped", Said ("click Health"));
		Do ("wait 1");
		Assert.Contains ("Health [button]", Shown ("Health"));
	}

	[Fact]
	public void PauseResumeRestartAndTheWaysOutDoWhatTheHudSays ()
	{
		Mission (0, 0);
		Do ("click Pause");
		Assert.True (Active ("PausePanel"));
		Assert.False (Active ("GamePlayCanvas"));
		Assert.DoesNotContain ("playing", Shown ("SoundController"));
		Do ("click Resume");
		Assert.False (Active ("PausePanel"));
		Assert.True (Active ("GamePlayCanvas"));
		Assert.Contains ("playing Music", Shown ("SoundController"));
		Do ("click Pause", "click Restart");
		Assert.True (Active ("ObjectivePanel"));
		Do ("wait 10", "click Start", "click Pause", "click Exit");
		// Exiting or going back from a story mission returns to level select (level 1), while
		// exiting endless mode returns to the main menu (level 0).
		Assert.Equal (1, Application.loadedLevel);

		Mission (0, 0);
		foreach (GameObject enemy in Enemies ())
			Shoot (enemy);
		Do ("wait 6", "click GoBack");
		Assert.Equal (1, Application.loadedLevel);

		PlayerPrefs.SetString ("SceneName", "EMode");
		Application.LoadLevel (3);
		Do ("wait 10", "click Start", "click Pause", "click Exit");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void EndlessModeSendsSixEnemiesAfterEveryFourthKillAndEndsOnDeath ()
	{
		PlayerPrefs.SetString ("SceneName", "EMode");
		Application.LoadLevel (3);
		Do ("wait 10", "click Start");
		// Endless mode starts six enemies at z 60, and every fourth kill sends six more: 6 - 4 + 6
		// = 8, then 8 - 4 + 6 = 10.
		Assert.Equal (6, Enemies ().Count);
		Assert.All (Enemies (), enemy => Assert.Equal (60, enemy.transform.position.z));
		for (int kill = 0; kill < 4; kill++)
			Shoot (Enemies ()[0]);
		Assert.Equal (8, Enemies ().Count);
		for (int kill = 0; kill < 4; kill++)
			Shoot (Enemies ()[0]);
		Assert.Equal (10, Enemies ().Count);
		Do ("wait 30");
		Assert.Equal (" ' You Died ' ", TextOf ("Reason"));
		// Death pays 20 for each of the 8 headshot kills and no level cash.
		Assert.Equal (500 + 8 * 20, PlayerPrefs.GetInt ("Cash"));
	}

	/// <summary>
	/// Samples TimerSound, waits half a second and samples again, so a tick playing in either
	/// sample shows up in the joined string.
	/// </summary>
	string Ticks ()
	{
		string first = Shown ("TimerSound");
		Do ("wait 0.5");
		return first + Shown ("TimerSound");
	}
}
