/*
 * Checks four mission behaviours: the timer keeps running after a pause and resume, the result
 * panel counts up to its final figures, the Start button is tappable where no headshot minimum
 * applies and in endless mode, and every story mission of areas one to three activates at least as
 * many enemies as its kill target.
 */
using UnityEngine;
using Xunit;

public class FaultTests : Play
{
	[Fact]
	public void APausedMissionResumesWithItsTimerRunning ()
	{
		Mission (0, 0);
		Do ("wait 1", "click Pause", "click Resume");
		string time = TextOf ("Timer");
		Do ("wait 2");
		Assert.NotEqual (time, TextOf ("Timer"));
	}

	[Fact]
	public void TheResultPanelsCountUpTheirFiguresAndTheCashEarned ()
	{
		Mission (0, 2);
		foreach (GameObject enemy in Enemies ())
			Shoot (enemy);
		Do ("wait 10");
		Assert.Equal ("3", TextOf ("HeadShots"));
		Assert.Equal ("60", TextOf ("HeadShotCash"));
		Assert.Equal ("0", TextOf ("BodyShots"));
		Assert.Equal ("3", TextOf ("Kills"));
		Assert.Equal ("60", TextOf ("ShotCash"));
		// The 160 cash earned is the 60 shot cash (three headshots at 20 each) plus the mission's
		// 100 level cash.
		Assert.Equal ("100", TextOf ("LevelCashEarned"));
		Assert.Equal ("160", TextOf ("CashEarned"));
	}

	[Fact]
	public void MissionsWithoutAHeadShotMinimumAndEndlessModeCanBeStarted ()
	{
		Mission (0, 0, false);
		Assert.Equal ("  Start [button]", Shown ("Start"));
		Mission (0, 1, false);
		Assert.Equal ("  Start [button]", Shown ("Start"));
		PlayerPrefs.SetString ("SceneName", "EMode");
		Application.LoadLevel (3);
		Do ("wait 10");
		Assert.Equal ("  Start [button]", Shown ("Start"));
	}

	[Fact]
	public void EveryMissionOfAreasOneToThreeActivatesEnoughDistinctEnemies ()
	{
		for (int area = 1; area <= 3; area++)
			for (int mission = 0; mission < 8; mission++) {
				Mission (area, mission, false);
				// killEnemy is read as the mission's kill target, so fewer active enemies would
				// leave the objective impossible to meet.
				int target = GameObject.Find ("GameManager").GetComponent<GameManagerScript> ().killEnemy;
				Assert.True (Enemies ().Count >= target, "area " + area + " mission " + mission);
			}
	}
}
