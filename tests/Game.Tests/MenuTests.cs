/*
 * Drives the game through the Play helper and checks what comes out: the loaded level,
 * Controller's static fields, the saved settings from Play.Saved, the ad calls, and the text
 * Play.Do returns. Every test starts with Play.Boot, given the saved settings as space-separated
 * key=value pairs or nothing for a first run. It then feeds Play.Do commands in order. These are
 * "wait" with seconds, "click x y" on the 480 by 800 screen, and "swipe" with a start and an end
 * point.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void BootRestoresTheSavedProgressAndOpensTheMainMenuAfterTwoSeconds ()
	{
		Play.Boot ("TotalMoney=60000 Level=3 Music=1 Record=500 item02=1 item05=1");
		// At 1.9 s the level is still Boot and by 2.1 s it is MenuMain, so the switch falls
		// between the two, and the saved values are already loaded before it.
		Play.Do ("wait 1.9");
		Assert.Equal ("Boot", Application.loadedLevelName);
		// Keys absent from the saved text (item03, item04 and item06) read as 0.
		Assert.Equal (new[] { 60000, 3, 1, 500, 1, 0, 0, 1, 0 }, new[] { Controller.totalMoney, Controller.level, Controller.music, Controller.record, Controller.item02, Controller.item03, Controller.item04, Controller.item05, Controller.item06 });
		string screen = Play.Do ("wait 0.2");
		Assert.Equal ("MenuMain", Application.loadedLevelName);
		Assert.Contains ("object Controller", screen);
		Assert.Contains ("texture ButtonMusicNo", screen);
	}

	[Fact]
	public void AFirstRunFindsNothingSaved ()
	{
		Play.Boot ();
		string screen = Play.Do ("wait 2.5");
		// On a first run item01 reads 1 although nothing was saved, while the other values read 0.
		Assert.Equal (new[] { 0, 0, 0, 1, 0 }, new[] { Controller.level, Controller.music, Controller.totalMoney, Controller.item01, Controller.item02 });
		Assert.DoesNotContain ("texture ButtonMusicNo", screen);
	}

	[Fact]
	public void PlayAndScoresOpenTheCarChoice ()
	{
		Play.Boot ();
		Play.Do ("wait 2.5", "click 240 510");
		Assert.Equal ("MenuSelect", Application.loadedLevelName);
		// Booting again returns to the main menu, so both buttons are tried from the same start.
		Play.Boot ();
		Play.Do ("wait 2.5", "click 240 410");
		Assert.Equal ("MenuSelect", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesOpensTheStoreAndTheAdsStartWithTheMenu ()
	{
		Play.Boot ();
		Play.Do ("wait 2.5", "click 240 310");
		Assert.Contains ("OpenURL: https://play.google.com/store/apps/developer", Play.output.ToString ());
		Assert.Equal ("MenuMain", Application.loadedLevelName);
		// The list holds only these three calls after the store click, so opening the store adds
		// none.
		Assert.Equal (new[] { "InitializeSdk", "PreloadInterstitial", "ShowAd(-10000, -50000)" }, AppLovin.calls.ToArray ());
		Assert.True (AppLovin.bannerShown);
	}

	[Fact]
	public void ExitQuitsOnlyWithoutAnIapObject ()
	{
		Play.Boot ();
		Play.Do ("wait 2.5");
		// An object named iap, made once the menu is up, keeps Exit from quitting.
		GameObject iap = new GameObject ("iap");
		Play.Do ("click 50 40");
		Assert.True (Application.isPlaying);
		Object.Destroy (iap);
		// The 0.1 s wait lets the end-of-frame destroy run before the second click, which then
		// quits.
		Play.Do ("wait 0.1", "click 50 40");
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void MusicMutesAndUnmutesAndTheMarkerFollows ()
	{
		Play.Boot ("Music=1");
		Play.Do ("wait 2.5", "click 430 40");
		AudioSource music = Play.Find ("Controller").audio;
		// Saved Music=1 means muted: the click flips it to 0, starts the Controller's AudioSource
		// and saves the new value, and a second click reverses all three.
		Assert.Equal (0, Controller.music);
		Assert.True (music.isPlaying);
		Assert.Contains ("Music=0", Play.Saved ());
		Assert.DoesNotContain ("texture ButtonMusicNo", Play.Do ("wait 0.1"));
		Play.Do ("click 430 40");
		Assert.Equal (1, Controller.music);
		Assert.False (music.isPlaying);
		Assert.Contains ("Music=1", Play.Saved ());
		Assert.Contains ("texture ButtonMusicNo", Play.Do ("wait 0.1"));
	}

	[Fact]
	public void TheCarChoiceStepsAndThePriceBarsAndCameraFollow ()
	{
		Play.Boot ("TotalMoney=60000");
		Play.Do ("wait 2.5", "click 240 510", "click 410 410");
		// Two clicks at 410 410 step from car 1 to car 3, priced $ 75000.
		string screen = Play.Do ("click 410 410", "wait 3");
		Assert.Equal (3, Controller.player);
		Assert.Equal ("$ 75000", Play.Text ("playerPriceController"));
		Assert.Contains ("gui AccelerationStatus: Box (1, 460, 176, 16)", screen);
		Assert.Contains ("gui TopSpeedStatus: Box (1, 490, 156.2, 16)", screen);
		// An unowned car puts the play button at x 800, beyond the 480-wide screen, and the buying
		// test below finds it at 140 once the car is bought.
		Assert.Contains ("gui ButtonPlayMenuSelect: Button (800, 680, 200, 80)", screen);
		Assert.InRange (Play.Position ("CameraTarget").x, 19.6f, 20.4f);
		// After 3 s the camera has moved past x 4 toward the target near x 20.
		Assert.True (Play.Position ("Main Camera").x > 4);
	}

	[Fact]
	public void TheCarNumberStaysWithinItsBounds ()
	{
		Play.Boot ();
		Play.Do ("wait 2.5", "click 240 510", "click 70 410");
		Assert.Equal (1, Controller.player);
		Play.Do ("click 50 530");
		Assert.Equal (1, Controller.player);
		Play.Do ("click 430 530");
		Assert.Equal (2, Controller.player);
		for (int i = 0; i < 4; i++)
			Play.Do ("click 410 410");
		Assert.Equal (6, Controller.player);
		Play.Do ("click 50 530");
		Assert.Equal (5, Controller.player);
		// From car 5, three clicks at 70 410 give car 2, and one swipe to the right gives 3.
		Play.Do ("click 70 410", "click 70 410", "click 70 410", "swipe 100 400 300 410", "wait 0.3");
		Assert.Equal (3, Controller.player);
		for (int i = 0; i < 4; i++)
			Play.Do ("swipe 100 400 300 410", "wait 0.3");
		Assert.Equal (6, Controller.player);
		Play.Do ("swipe 200 400 200 400", "wait 0.3");
		Assert.Equal (6, Controller.player);
		Play.Do ("swipe 300 400 100 380", "wait 0.3");
		Assert.Equal (5, Controller.player);
	}

	[Fact]
	public void BuyingPaysForTheShownCarAndOpensIt ()
	{
		Play.Boot ("TotalMoney=60000");
		Play.Do ("wait 2.5", "click 240 510", "click 410 410", "wait 0.1");
		// Car 2 costs 50000, so 60000 leaves 10000. The buy button moves to x 853, off screen, and
		// the play button comes to x 140.
		string screen = Play.Do ("click 370 230", "wait 0.1");
		Assert.Equal (10000, Controller.totalMoney);
		Assert.Equal (1, Controller.item02);
		Assert.Contains ("TotalMoney=10000", Play.Saved ());
		Assert.Contains ("item02=1", Play.Saved ());
		Assert.True (Play.Find ("ButtonBuy").audio.isPlaying);
		Assert.Contains ("texture ButtonBuy (853, 200, 100, 60)", screen);
		Assert.Contains ("gui ButtonPlayMenuSelect: Button (140, 680, 200, 80)", screen);
		Assert.Null (Play.Find ("NotEnough(Clone)"));
	}

	[Fact]
	public void BuyingAtExactlyThePriceLeavesNothing ()
	{
		Play.Boot ("TotalMoney=50000");
		// Money equal to the price is enough: it drops to 0 and the car opens without the
		// NotEnough panel.
		Play.Do ("wait 2.5", "click 240 510", "click 410 410", "wait 0.1", "click 370 230", "wait 0.1");
		Assert.Equal (0, Controller.totalMoney);
		Assert.Equal (1, Controller.item02);
		Assert.Null (Play.Find ("NotEnough(Clone)"));
	}

	[Fact]
	public void TooLittleMoneyOpensThePanelAndHidesTheMenuUntilOk ()
	{
		Play.Boot ("TotalMoney=10000");
		// 10000 is short of car 3's 75000. The panel opens, the money stays, and the menu buttons
		// stay hidden until the click at 240 330 closes it.
		Play.Do ("wait 2.5", "click 240 510", "click 410 410", "click 410 410", "wait 0.1");
		string screen = Play.Do ("click 370 230", "wait 0.1");
		Assert.NotNull (Play.Find ("NotEnough(Clone)"));
		Assert.False (Controller.showButtons);
		Assert.DoesNotContain ("gui ButtonHome", screen);
		Assert.Equal (10000, Controller.totalMoney);
		screen = Play.Do ("click 240 330", "wait 0.1");
		Assert.Null (Play.Find ("NotEnough(Clone)"));
		Assert.Contains ("gui ButtonHome", screen);
	}

	[Fact]
	public void HomeGoesBackToTheMainMenu ()
	{
		Play.Boot ();
		Play.Do ("wait 2.5", "click 240 510", "click 70 750");
		Assert.Equal ("MenuMain", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingShowsTheLevelItsTimeAndGoalThenLoadsIt ()
	{
		Play.Boot ("Level=3");
		Play.Do ("wait 2.5", "click 240 510", "click 240 80", "wait 1");
		Assert.Equal ("MenuLoading", Application.loadedLevelName);
		// Level 3 shows as "3", with the time and goal as given here.
		Assert.Equal (new[] { "3", "100 s", "8000" }, new[] { Play.Text ("LoadingLevelShow(Clone)"), Play.Text ("LoadingTime(Clone)"), Play.Text ("LoadingMinScore(Clone)") });
		Assert.Equal (new[] { "LoadInterstitialAd(default, True)" }, ChartboostAd.Instance ().calls.ToArray ());
		Play.Do ("wait 1.9");
		Assert.True (AppLovin.bannerShown);
		// The banner is still up 2.9 s after the click, and by 3.1 s Level03 has loaded and the
		// banner is gone.
		Play.Do ("wait 0.2");
		Assert.Equal ("Level03", Application.loadedLevelName);
		Assert.False (AppLovin.bannerShown);
	}

	[Fact]
	public void LoadingLoadsNoInterstitialWhenAppLovinHasTheTurn ()
	{
		Play.Boot ();
		// Controller.ad is set after Boot and before the menu opens, so the loading screen already
		// sees it.
		Controller.ad = 2;
		Play.Do ("wait 2.5", "click 240 510", "click 240 80", "wait 1");
		// No Level was saved, so Controller.level is 0 (as the first-run test checks), yet the
		// screen shows 1.
		Assert.Equal ("1", Play.Text ("LoadingLevelShow(Clone)"));
		Assert.Empty (ChartboostAd.Instance ().calls);
	}
}
