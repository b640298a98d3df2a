/*
 * Plays a round of the race to its end and checks what comes after: the score table, the goal for
 * each level, lives, the game-over reset, ads, the leaderboard and the loading screen for the next
 * level. Most tests use FinishWith, which sets Controller.score directly and puts the level's own
 * finish line under the car, so the end of the round can be reached without driving all the way.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
	/// <summary>
	/// The level's own finish line, laid on the car with the score given.
	/// </summary>
	static void FinishWith (int score)
	{
		// The score must be set before the line is placed, because crossing it judges the score
		// against the level's goal during the 2 s wait that follows.
		Controller.score = score;
		Play.PlaceOnPlayer (Play.Find ("DistanceMarker").GetComponent<DistanceMarker> ().finishLine, 0.4f);
		Play.Do ("wait 2");
	}

	[Fact]
	public void HoldingThePedalToTheFinishBanksThePointsStopsTheCarAndCompletesLevelOne ()
	{
		Play.ToLevel ();
		Play.Do ("wait 2.6", "press 410 95");
		int highest = 0;
		// Up to 2400 steps of 0.03 s, about 72 s, are allowed for the finish line to spawn, and
		// the highest speed shown along the way is kept for the table's max-speed row, which may
		// differ from it by 1.
		for (int i = 0; i < 2400 && Play.Find ("FinishLine(Clone)") == null; i++) {
			Play.Do ("wait 0.03");
			highest = System.Math.Max (highest, int.Parse (Play.Text ("GUISpeedController").Split (' ') [0]));
		}
		// The line appears 15 to 16.5 ahead of the car, with acceleration points still pending;
		// they are banked before the table.
		Assert.InRange (Play.Position ("FinishLine(Clone)").z - Play.Position ("Player").z, 15, 16.5f);
		Assert.NotEqual ("+0 pts", Play.Text ("AccelerationScore"));
		Play.Do ("wait 4");
		Assert.Equal ("+0 pts", Play.Text ("AccelerationScore"));
		Assert.NotNull (Play.Find ("LevelComplete(Clone)"));
		Assert.NotNull (Play.Find ("ButtonNextLevel"));
		Assert.InRange (Controller.score, 4000, 26000);
		Assert.InRange (int.Parse (Play.Text ("ScoreTableMaxSpeed")), highest - 1, highest + 1);
		Assert.Equal (2, Controller.level);
		Assert.Equal (3, Controller.lives);
		Assert.False (Controller.canPlay);
		Assert.Equal ("0 Km/h", Play.Text ("GUISpeedController"));
		Assert.True (int.Parse (Play.Text ("TimeController").Split (' ') [0]) > 0);
	}

	[Fact]
	public void BelowTheGoalTheLevelFailsCostsALifeAndRestarts ()
	{
		Play.ToLevel ("Level=10");
		Assert.Equal ("Level10", Application.loadedLevelName);
		// Level 10's goal is 26000, so 25999 falls one point short: the level fails, lives go from
		// 3 to 2 and the level stays 10.
		FinishWith (25999);
		Assert.NotNull (Play.Find ("LevelFailed(Clone)"));
		Assert.Equal ("26000", Play.Text ("YouNeedShow(Clone)"));
		Assert.Null (Play.Find ("NextLevel(Clone)"));
		Assert.Equal (2, Controller.lives);
		Assert.Equal (10, Controller.level);
		// Restart passes through MenuLoading and brings Level10 back within 3.5 s.
		Play.Do ("click 240 230");
		Assert.Equal ("MenuLoading", Application.loadedLevelName);
		Play.Do ("wait 3.5");
		Assert.Equal ("Level10", Application.loadedLevelName);
	}

	[Fact]
	public void AScoreEqualToTheGoalPasses ()
	{
		Play.ToLevel ();
		// Level 1's goal is 4000, so a score exactly equal to it passes.
		FinishWith (4000);
		Assert.NotNull (Play.Find ("LevelComplete(Clone)"));
	}

	[Fact]
	public void WithNoLivesLeftAFailureIsGameOverAtLevelOneAndHomeLeads ()
	{
		Play.ToLevel ("Level=4");
		// With no lives left, a failure resets to level 1 with 3 lives, and the button at 70 230
		// goes to MenuMain.
		Controller.lives = 0;
		FinishWith (0);
		Assert.NotNull (Play.Find ("GameOver(Clone)"));
		Assert.Equal (1, Controller.level);
		Assert.Equal (3, Controller.lives);
		Play.Do ("click 70 230");
		Assert.Equal ("MenuMain", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyTheFirstOfFinishTimeUpAndCrashMakesATable ()
	{
		Play.ToLevel ();
		FinishWith (5000);
		// After the finish table, running the time out and setting the bar to 1 must not add a
		// second table, show the time-up message, take a life or log a NullReferenceException.
		Play.Find ("TimeController").GetComponent<TimeController> ().time = 1;
		Play.Fixer.SizeX = 1;
		Play.Do ("wait 1.5");
		Assert.Single (Engine.scene, g => g.name == "ScoreTable(Clone)");
		Assert.Null (Play.Find ("TimesUp(Clone)"));
		Assert.Equal (3, Controller.lives);
		Assert.DoesNotContain ("NullReferenceException", Play.output.ToString ());
	}

	[Fact]
	public void TheTimeCountsDownRedUnderTenAndRunningOutCostsALife ()
	{
		Play.ToLevel ();
		// Holding the brake from the start leaves 9 s on the clock after 81 s, drawn in the red
		// font; ten seconds later time is up, the score is 0 and one life is gone.
		Play.Do ("press 70 95", "wait 81");
		Assert.Equal ("9 s", Play.Text ("TimeController"));
		Assert.Equal ("red", Play.Find ("TimeController").GetComponent<GUIText> ().font.name);
		Assert.Null (Play.Find ("ScoreTable(Clone)"));
		Play.Do ("wait 10");
		Assert.NotNull (Play.Find ("TimesUp(Clone)"));
		Assert.NotNull (Play.Find ("ButtonRestart(Clone)"));
		Assert.Equal (0, Controller.score);
		Assert.Equal (2, Controller.lives);
	}

	[Fact]
	public void TheScoreTableShowsTheFiguresAndTheAdsTakeTurns ()
	{
		Play.ToLevel ("Record=9 TotalMoney=100");
		FinishWith (5000);
		// From Record=9, TotalMoney=100 and a score of 5000 with 3 lives, the table reads 3000 for
		// lives, "$ 9" for record, 5000 for score, 5100 for total money (100 + 5000) and 5000 for
		// total score, and 5100 is saved.
		Assert.Equal (new[] { "3000", "$ 9", "5000", "5100", "5000" }, new[] { Play.Text ("ScoreTableLives"), Play.Text ("ScoreTableRecord"), Play.Text ("ScoreTableScore"), Play.Text ("ScoreTableTotalMoney"), Play.Text ("ScoreTableTotalScore") });
		Assert.Equal (Controller.maxSpeed.ToString ("f0"), Play.Text ("ScoreTableMaxSpeed"));
		Assert.Contains ("TotalMoney=5100", Play.Saved ());
		Assert.Equal ("ShowInterstitialAd", ChartboostAd.Instance ().calls.Last ());
		Assert.DoesNotContain ("ShowInterstitial", AppLovin.calls);
		Assert.False (Play.Find ("Player").audio.isPlaying);
		// The second table, after a crash on the next level, keeps total money at 5100 and shows
		// the other ad class, so the ads take turns.
		Play.Do ("click 240 310", "wait 3.5");
		Play.Fixer.SizeX = 1;
		Play.Do ("wait 4");
		Assert.NotNull (Play.Find ("Crashed(Clone)"));
		Assert.Equal ("5100", Play.Text ("ScoreTableTotalMoney"));
		Assert.Equal ("ShowInterstitial", AppLovin.calls.Last ());
	}

	[Fact]
	public void RankingSubmitsTheScoreAndNextLevelLoadsTheFollowingLevel ()
	{
		Play.ToLevel ();
		FinishWith (5000);
		// The ranking button at 410 230 submits 5000 to the board and writes the leaderboard line
		// to the console.
		Play.Do ("click 410 230");
		Assert.Equal (5000, GoogleGPGS.Instance ().boards ["YOUR_LEADERBOARD_ID"]);
		Assert.Contains ("ShowLeaderboard(YOUR_LEADERBOARD_ID): best 5000", Play.output.ToString ());
		Play.Do ("click 240 310", "wait 1");
		// Level 2's loading screen shows a 95 s limit and a 6000 goal.
		Assert.Equal (new[] { "2", "95 s", "6000" }, new[] { Play.Text ("LoadingLevelShow(Clone)"), Play.Text ("LoadingTime(Clone)"), Play.Text ("LoadingMinScore(Clone)") });
		Play.Do ("wait 2.5");
		Assert.Equal ("Level02", Application.loadedLevelName);
	}
}
