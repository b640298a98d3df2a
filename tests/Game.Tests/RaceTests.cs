/*
 * Runs the race scene through Play's scripted host, one game per test after Play.ToLevel resets
 * every static and loads Level01. Each test mixes timed input ("press 410 95" holds the
 * accelerator, "press 70 95" the brake, "tilt" steers) with direct edits to components, prefab
 * copies placed by Play.Place, and checks on Controller's statics and the HUD texts. The helper
 * properties look objects up again on every call, because each boot builds a new scene and any
 * reference kept from an earlier test would point into the old one.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	static PlayerCar Car { get { return Play.Find ("Player").GetComponent<PlayerCar> (); } }

	/// <summary>
	/// The first prefab in the lane emitter's vehicles list, used wherever a test needs a traffic
	/// car at a chosen spot.
	/// </summary>
	static GameObject VehiclePrefab { get { return Play.Find ("EmitterLane").GetComponent<EmitterLane> ().vehicles [0]; } }

	static GameObject RoadBlockPrefab { get { return Play.Find ("PlaneEmitter").GetComponent<PlaneEmitter> ().roadblock [0]; } }

	/// <summary>
	/// Matches names exactly, so "Vehicle" and "RoadBlock(Clone)" count only objects with precisely
	/// that name.
	/// </summary>
	static int Count (string name)
	{
		return Engine.scene.Count (g => g.name == name);
	}

	[Fact]
	public void TheRaceStartsWithAFreshRoundTheCountdownAndTheChosenCar ()
	{
		// Record=9 goes into the prefs file, so the saved text can also be checked for the Level=1
		// entry the game writes.
		Play.ToLevel ("Record=9");
		Assert.Equal ("Level01", Application.loadedLevelName);
		Assert.Contains ("Level=1", Play.Saved ());
		Assert.Equal (0, Controller.score);
		// Pressing the pedal right after load still shows the countdown: "three" is present at
		// once, gone a second later when "two" shows, and "go" has appeared by three seconds.
		Play.Do ("press 410 95");
		Assert.NotNull (Play.Find ("three(Clone)"));
		Play.Do ("wait 1");
		Assert.Null (Play.Find ("three(Clone)"));
		Assert.NotNull (Play.Find ("two(Clone)"));
		Assert.Equal ("0 Km/h", Play.Text ("GUISpeedController"));
		Assert.Equal ("+0 pts", Play.Text ("AccelerationScore"));
		Play.Do ("wait 2");
		Assert.NotNull (Play.Find ("go(Clone)"));
		Assert.True (PlayerCar.speedShow > 0);
		Assert.Same (Play.Find ("Player").transform, Play.Find ("PlayerCar").transform.parent);
		Assert.Equal (150, Car.topSpeed);
	}

	[Fact]
	public void ThePedalsSpeedTheCarUpToItsTopSpeedAndStopIt ()
	{
		Play.ToLevel ();
		// Waiting 2.6 s lets the countdown nearly finish before the pedal goes down, and 25 s of
		// holding is enough to reach the 240–250 km/h band.
		Play.Do ("wait 2.6", "press 410 95", "wait 25");
		Assert.InRange (int.Parse (Play.Text ("GUISpeedController").Split (' ') [0]), 240, 250);
		Assert.True (Car.CurrentGear > 0);
		Assert.True (Play.Find ("Player").audio.pitch > 1);
		Assert.InRange (Controller.maxSpeed, 240, 251);
		Play.Do ("release", "wait 3");
		Assert.True (PlayerCar.speedShow < 12);
		Play.Do ("press 70 95", "wait 3");
		Assert.Equal ("0 Km/h", Play.Text ("GUISpeedController"));
		// After a press elsewhere on the screen and a release, a fresh press on the pedal must
		// still get the car moving.
		Play.Do ("press 240 300", "release", "press 410 95", "wait 1");
		Assert.True (PlayerCar.speedShow > 0);
	}

	[Fact]
	public void GearsShiftUpAtTheTopRevsAndDownAtTheBottom ()
	{
		Play.ToLevel ();
		PlayerCar car = Car;
		// With wheel rpm 800 and engine rpm 3200, ShiftGears moves from gear 0 to 1; dropping to
		// 300 and 720 moves it back down to 0.
		car.FrontLeftWheel.rpm = 800;
		car.EngineRPM = 3200;
		car.ShiftGears ();
		Assert.Equal (1, car.CurrentGear);
		car.FrontLeftWheel.rpm = 300;
		car.EngineRPM = 720;
		car.ShiftGears ();
		Assert.Equal (0, car.CurrentGear);
	}

	[Fact]
	public void TiltSteersTheLimiterHoldsTheRoadAndTheSceneryFollows ()
	{
		Play.ToLevel ();
		// Six seconds at speed and then a tilt of 0.2 for 0.3 s must pull the car left of 0.45 and
		// start the skid sound, which stops once the tilt is back to 0.
		Play.Do ("wait 2.6", "press 410 95", "wait 6", "tilt 0.2", "wait 0.3");
		Vector3 player = Play.Position ("Player");
		Assert.True (player.x < 0.45f);
		Assert.True (Play.Find ("Skid").audio.isPlaying);
		Play.Do ("tilt 0", "wait 1");
		Assert.False (Play.Find ("Skid").audio.isPlaying);
		// Moving the car past the edge to x 0.95 must bring it back to about 0.9 within a single
		// 0.03 s step.
		Play.Find ("Player").transform.position = new Vector3 (0.95f, 0, player.z);
		Play.Do ("wait 0.03");
		Assert.InRange (Play.Position ("Player").x, 0.89f, 0.91f);
		player = Play.Position ("Player");
		// The scenery is checked against the player's z: the city 40 ahead, the blocks and the
		// left side blocks level with it, the ground 10 behind, and the camera 8 to 11 behind.
		Assert.Equal (player.z + 40, Play.Position ("BackGroundCity").z, 1);
		Assert.Equal (player.z, Play.Position ("Blocks").z, 1);
		Assert.Equal (player.z, Play.Position ("SideBlockLeft").z, 1);
		Assert.Equal (player.z - 10, Play.Position ("Ground").z, 1);
		Assert.InRange (Play.Position ("Camera").z, player.z - 11, player.z - 8);
		Assert.True (Play.Position ("Clouds").z > 60);
	}

	[Fact]
	public void AccelerationPointsGrowWhileThePedalIsHeldAndBankOnRelease ()
	{
		Play.ToLevel ();
		// Removing the money emitter keeps pickups out of the score, so only the acceleration
		// points are counted.
		Object.Destroy (Play.Find ("MoneyEmitterHolder"));
		Play.Do ("wait 2.6", "press 410 95", "wait 3");
		// Three seconds on the pedal shows +59, and the banked score after release is 60; the test
		// pins both figures.
		Assert.Equal ("+59 pts", Play.Text ("AccelerationScore"));
		Play.Do ("release", "wait 0.5");
		Assert.Equal (60, Controller.score);
		Assert.Equal ("+0 pts", Play.Text ("AccelerationScore"));
	}

	[Fact]
	public void AccelerationPointsBankAsAWholeNumberAndALowHitLosesThem ()
	{
		Play.ToLevel ();
		Object.Destroy (Play.Find ("MoneyEmitterHolder"));
		Play.Do ("wait 0.1");
		AccelerationScore points = Play.Find ("AccelerationScore").GetComponent<AccelerationScore> ();
		// 59.8 points sent through AccelerationEnd bank as 59, so the fraction is dropped rather
		// than rounded up.
		points.accelerationScore = 59.8f;
		points.SendMessage ("AccelerationEnd", SendMessageOptions.DontRequireReceiver);
		Play.Do ("wait 0.5");
		Assert.Equal (59, Controller.score);
		Play.Do ("wait 2.5", "press 410 95", "wait 2");
		Assert.True (points.accelerationScore > 35);
		// A traffic car placed 0.8 ahead is a low-speed hit: the damage bar falls to 32 and the
		// pending points drop from above 35 to below 11.
		Play.Place (VehiclePrefab, 0.5f, Play.Position ("Player").z + 0.8f);
		Play.Do ("wait 0.5");
		Assert.Equal (32, Play.Fixer.SizeX);
		Assert.True (points.accelerationScore < 11);
	}

	[Fact]
	public void MoneyAheadIsPickedUpForAHundredAndPassedMoneyGoes ()
	{
		Play.ToLevel ();
		Play.Do ("wait 5");
		Assert.Contains (Engine.scene, g => g.name == "Money(Clone)" && g.transform.position.z > Play.Position ("Player").z + 10);
		GameObject money = Play.Find ("MoneyEmitter").GetComponent<MoneyEmitter> ().money [0];
		foreach (GameObject g in Engine.scene.Where (g => g.name.StartsWith ("Money")))
			Object.Destroy (g);
		Play.Do ("press 410 95", "wait 2");
		int score = Controller.score;
		// The copy at x 0.5 lies in the car's path and the one at 0.3 does not; both must be gone
		// a second later while the score rises by only 100, so the one off the path is removed
		// without paying.
		GameObject ahead = Play.Place (money, 0.5f, Play.Position ("Player").z + 2);
		GameObject aside = Play.Place (money, 0.3f, Play.Position ("Player").z + 2);
		Play.Do ("wait 1");
		// A destroyed object tests false, which is how these checks see that the money has been
		// removed.
		Assert.False (ahead);
		Assert.False (aside);
		Assert.Equal (score + 100, Controller.score);
		Assert.NotNull (Play.Find ("Score100(Clone)"));
	}

	[Fact]
	public void TrafficComesOnlyAboveFiftyAndOvertakesScoreTwoHundred ()
	{
		Play.ToLevel ();
		// Ten seconds without the pedal spawns no traffic; twelve seconds of holding it does, and
		// eight more seconds lead to an overtake bonus.
		Play.Do ("wait 10");
		Assert.Equal (0, Count ("Vehicle"));
		Play.Do ("press 410 95", "wait 12");
		Assert.True (Count ("Vehicle") > 0);
		Play.Do ("wait 8");
		Assert.NotNull (Play.Find ("overTakeScore200(Clone)"));
	}

	[Fact]
	public void TrafficFollowsASlowerCarAheadAndStopsAtARoadBlock ()
	{
		Play.ToLevel ();
		float z = Play.Position ("Player").z;
		// The car behind starts at 4 with a car going 2 only 1.2 ahead, so it must match 2; the
		// third car, set to 3 with a road block 0.9 ahead of it, must stop at 0.
		Vehicles behind = Play.Place (VehiclePrefab, 0.7f, z + 5).GetComponent<Vehicles> ();
		Vehicles ahead = Play.Place (VehiclePrefab, 0.7f, z + 6.2f).GetComponent<Vehicles> ();
		Vehicles blocked = Play.Place (VehiclePrefab, 0.7f, z + 12).GetComponent<Vehicles> ();
		Play.Do ("wait 0.1");
		behind.speed = 4;
		ahead.speed = 2;
		blocked.speed = 3;
		Play.Place (RoadBlockPrefab, 0.7f, z + 12.9f);
		Play.Do ("wait 0.5");
		Assert.Equal (2, behind.speed);
		Assert.Equal (0, blocked.speed);
	}

	[Fact]
	public void RoadBlocksComeOnlyAboveTheirSpeedAndAHighHitCrashes ()
	{
		Play.ToLevel ();
		// Road blocks already in the scene are cleared first, so any counted after the pedal is
		// held were spawned at speed.
		foreach (GameObject g in Engine.scene.Where (g => g.name.StartsWith ("RoadBlock")))
			Object.Destroy (g);
		Play.Do ("wait 10");
		Assert.Equal (0, Count ("RoadBlock(Clone)"));
		Play.Do ("press 410 95", "wait 8");
		Assert.True (Count ("RoadBlock(Clone)") > 0);
		// A road block 2 ahead at speed crashes the car: play stops, the bar drops to 1, the
		// camera point plays its default animation, and a second later the crash table shows with
		// score 0 and lives down from 3 to 2.
		Play.Place (RoadBlockPrefab, 0.5f, Play.Position ("Player").z + 2);
		Play.Do ("wait 0.5");
		Assert.False (Controller.canPlay);
		Assert.Equal (1, Play.Fixer.SizeX);
		Assert.NotNull (Play.Find ("Explosion(Clone)"));
		Assert.Equal ("default", Play.Find ("CameraPoint").animation.played);
		Play.Do ("wait 1");
		Assert.NotNull (Play.Find ("Crashed(Clone)"));
		Assert.NotNull (Play.Find ("ButtonRestart(Clone)"));
		Assert.Equal (0, Controller.score);
		Assert.Equal (2, Controller.lives);
	}

	[Fact]
	public void TheDamageBarStaysWithinItsBounds ()
	{
		Play.ToLevel ();
		// The bar is clamped on the next frame: 100 comes back as 72 and −50 as 1.
		Play.Fixer.SizeX = 100;
		Play.Do ("wait 0.1");
		Assert.Equal (72, Play.Fixer.SizeX);
		Play.Fixer.SizeX = -50;
		Play.Do ("wait 0.1");
		Assert.Equal (1, Play.Fixer.SizeX);
	}

	[Fact]
	public void RepairsComeEveryTenToFourteenSecondsAndFillTheBar ()
	{
		Play.ToLevel ();
		// No repair exists at 9.5 s and one exists by 14.5 s, which fits a first spawn between 10
		// and 14 seconds.
		Play.Do ("wait 9.5");
		Assert.Null (Play.Find ("FixerObject(Clone)"));
		Play.Do ("wait 5");
		Assert.NotNull (Play.Find ("FixerObject(Clone)"));
		Play.Fixer.SizeX = 32;
		GameObject repair = Play.Find ("FixerEmitter").GetComponent<FixerEmitter> ().fixer;
		// From 32, a repair laid on the car fills the bar to its top of 72.
		Play.PlaceOnPlayer (repair, 0.5f);
		Play.Do ("wait 0.5");
		Assert.Equal (72, Play.Fixer.SizeX);
	}

	[Fact]
	public void TheRoadIsLaidAheadAndTakenAwayBehind ()
	{
		Play.ToLevel ();
		Play.Do ("press 410 95");
		HashSet<float> mirrors = new HashSet<float> ();
		for (int i = 0; i < 8; i++) {
			Play.Do ("wait 5");
			float z = Play.Position ("Player").z;
			Transform[] sections = Engine.scene.Where (g => g.name == "Road" || g.name == "Road(Clone)").Select (g => g.transform).ToArray ();
			// Every section sits at 5 plus a multiple of 86 (5, 91, 177, …), at least one lies
			// ahead of the car, and none ends more than 15 behind it.
			Assert.All (sections, s => Assert.Equal (0, (s.position.z - 5) % 86));
			Assert.Contains (sections, s => s.position.z > z);
			Assert.DoesNotContain (sections, s => s.position.z + 86 < z - 15);
			mirrors.UnionWith (sections.Select (s => s.localScale.x));
		}
		// Over the 40 seconds both scale.x values −1 and 1 must have appeared, so sections are
		// laid mirrored as well as plain.
		Assert.Equal (new HashSet<float> { -1, 1 }, mirrors);
	}

	[Fact]
	public void TheOpponentDrivesAndSteersAroundACarAhead ()
	{
		Play.ToLevel ();
		OpponentCar opponent = Play.Find ("Opponent01").GetComponent<OpponentCar> ();
		// Up to 600 steps of 0.03 s, about 18 s, are allowed for the opponent to begin turning.
		for (int i = 0; i < 600 && !OpponentCar.isTurning; i++)
			Play.Do ("wait 0.03");
		Assert.True (OpponentCar.isTurning);
		Play.Do ("wait 0.03");
		Assert.Equal (-1, opponent.FrontLeftWheel.steerAngle);
		Assert.True (opponent.CurrentGear > 0);
		Play.Do ("wait 15");
		// After 15 s the traffic car holds a speed between 14 and 15.5; setting brake must bring
		// it under 10 within 10 s.
		Assert.InRange (Play.Find ("TrafficCar").rigidbody.velocity.magnitude, 14, 15.5f);
		Play.Find ("TrafficCar").GetComponent<VehicleCar> ().brake = true;
		Play.Do ("wait 10");
		Assert.True (Play.Find ("TrafficCar").rigidbody.velocity.magnitude < 10);
	}

	[Fact]
	public void TheHudShowsLivesFrameRateAndSpeedAndTheEffectsRun ()
	{
		Play.ToLevel ();
		Play.Do ("wait 1");
		Assert.Equal ("3", Play.Text ("GUILivesController"));
		Assert.Equal ("30.00", Play.Text ("FPSshow"));
		Assert.EndsWith (" Km/h", Play.Text ("GUISpeedController"));
		float z = Play.Position ("Player").z;
		Play.Find ("FlipCar").transform.position = new Vector3 (0.7f, 0, z + 5);
		GameObject vehicle = Play.Place (VehiclePrefab, 0.7f, z + 5);
		GameObject behind = Play.Place (RoadBlockPrefab, 0.1f, z - 6);
		Play.Do ("wait 0.1");
		// The light belongs to the vehicle just placed, found through its parent; it must switch
		// state within 0.2 s.
		Renderer light = Engine.scene.First (g => g.name == "Light" && g.transform.parent == vehicle.transform).GetComponent<Renderer> ();
		bool lit = light.enabled;
		Play.Do ("wait 0.2");
		Assert.NotEqual (lit, light.enabled);
		// The placed vehicle faces about 180 degrees, and the road block 6 behind the player is
		// removed.
		Assert.InRange (vehicle.transform.eulerAngles.y, 179, 181);
		Assert.False (behind);
	}
}
