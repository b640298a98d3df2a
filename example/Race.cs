// The host's level scenes, Level01 to Level10, and their prefabs. Lanes run along z at x = 0.1 and
// 0.3 (roadblocks), 0.5 (the player's start) and 0.7 (traffic); the opponent races at x = 1.2, beyond
// the barrier.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The player and the opponent both get this same array object as GearRatio, so a change to an
	/// element through either car is seen by both.
	/// </summary>
	static readonly float[] gears = { 4, 3, 2.4f, 2, 1.6f };

	static void Level (int n)
	{
		// n comes from the Register lambda, 1 to 10, so Level01 builds with level 1.
		Make ("GamePlayController").AddComponent<GamePlayController> ().level = n;
		// The four countdown marks are Placeholder prefabs centred at viewport (0.5, 0.5) and out
		// of the scene, so only copies made from them ever show.
		Message321GO countdown = Make ("Message321GO").AddComponent<Message321GO> ();
		countdown.three = Placeholder ("three", "3");
		countdown.two = Placeholder ("two", "2");
		countdown.one = Placeholder ("one", "1");
		countdown.go = Placeholder ("go", "GO");
		// ScoreTable returns a prefab, so the player car, the clock and the finish line all hold
		// the same table object, which stays out of the scene.
		GameObject table = ScoreTable ();

		// The player starts in the middle lane at x = 0.5, z = 0, with the opponent 6 behind it
		// and the traffic car 6 ahead.
		GameObject player = Sounding ("Player", 0.5f);
		player.tag = "Player";
		player.AddComponent<Rigidbody> ().mass = 500;
		// The solid box is 0.1 wide and the lanes are 0.2 apart, so cars in neighbouring lanes
		// keep a gap of 0.1.
		Box (player, 0.1f, 0.1f, 0.5f, false);
		PlayerCar car = player.AddComponent<PlayerCar> ();
		car.FrontLeftWheel = Wheel ("WheelFrontLeft", player);
		car.FrontRightWheel = Wheel ("WheelFrontRight", player);
		car.GearRatio = gears;
		car.maxSpeed = 0;
		car.maxSpeedStart = 0;
		car.scoreTable = table;
		car.crashSound = Placeholder ("CrashSound");
		car.explosion = Placeholder ("Explosion");
		car.collision = Clip ("collision");
		// PlayerCarHandle and the Skid child each get their own AudioClip named skid, because Clip
		// makes a new object on every call.
		player.AddComponent<PlayerCarHandle> ().skid = Clip ("skid");
		// The Skid child sits at the player's origin and has an AudioSource of its own, separate
		// from the player's.
		Sounding ("Skid", 0, 0, 0, player).AddComponent<SkidController> ().skid = Clip ("skid");
		PlayerEmitter emitter = Make ("PlayerEmitter").AddComponent<PlayerEmitter> ();
		GameObject[] cars = new GameObject[6];
		// Car1 to Car6 are each made a prefab at x = 0.5 with GetParent, and the emitter gets all
		// six in order, player01 to player06.
		for (int i = 0; i < 6; i++) {
			cars [i] = Make ("Car" + (i + 1), 0.5f);
			cars [i].AddComponent<GetParent> ();
			Engine.Prefab (cars [i]);
		}
		emitter.player01 = cars [0];
		emitter.player02 = cars [1];
		emitter.player03 = cars [2];
		emitter.player04 = cars [3];
		emitter.player05 = cars [4];
		emitter.player06 = cars [5];

		// The camera is a child at the point's origin, so it starts at (0.5, 2, -6), 2 up and 6
		// behind the player, and SmoothFollow tracks the player from there.
		GameObject cameraPoint = Make ("CameraPoint", 0.5f, 2, -6);
		cameraPoint.AddComponent<Animation> ();
		GameObject camera = Make ("Camera", 0, 0, 0, cameraPoint);
		camera.AddComponent<SmoothFollow> ().target = player.transform;
		camera.AddComponent<CamShake> ();
		camera.AddComponent<Pause> ();
		FixerController fixer = Sounding ("FixerController").AddComponent<FixerController> ();
		fixer.mainSkin = new GUIStyle ();
		AccelerationScore points = Sounding ("AccelerationScore").AddComponent<AccelerationScore> ();
		points.gameObject.AddComponent<GUIText> ();
		points.gameObject.AddComponent<Animation> ();
		points.score100 = Placeholder ("Score100", "+100");
		points.start = new AnimationClip { name = "start" };
		points.end = new AnimationClip { name = "end" };
		points.finish = new AnimationClip { name = "finish" };
		points.greenFont = new Font { name = "green" };
		points.redFont = new Font { name = "red" };
		// GUIText positions are viewport fractions, so 0.8, 0.95 puts the score near the top
		// right.
		ScoreController score = Text ("GUIScoreController", 0.8f, 0.95f).AddComponent<ScoreController> ();
		score.gameObject.AddComponent<AudioSource> ();
		// The +100 prefab is shared with AccelerationScore rather than built a second time.
		score.score100 = points.score100;
		score.overTakeScore200 = Placeholder ("overTakeScore200", "+200");
		score.overTake = Clip ("overtake");
		// Both pedals sit at position 0, so their screen rects equal their insets: accelerate
		// spans x 360 to 460 and brake 20 to 120, both y 20 to 170 from the bottom. A press at
		// (400, 100) therefore reaches only PedalAccelerate's OnMouseDown.
		Texture ("PedalAccelerate", 360, 20, 100, 150).AddComponent<PedalAccelerate> ();
		Texture ("PedalBrake", 20, 20, 100, 150).AddComponent<PedalBrake> ();
		TimeController clock = Text ("TimeController", 0.1f, 0.95f).AddComponent<TimeController> ();
		// The clock reuses the same two Font objects as AccelerationScore.
		clock.greenFont = points.greenFont;
		clock.redFont = points.redFont;
		clock.scoreTable = table;
		Text ("GUISpeedController", 0.5f, 0.2f).AddComponent<GUISpeedController> ();
		Text ("GUILivesController", 0.9f, 0.95f).AddComponent<GUILivesController> ();
		Text ("FPSshow", 0.9f, 0.05f).AddComponent<FPSshow> ();
		Text ("VariableTester", 0.9f, 0.1f).AddComponent<VariableTester> ();
		// The finish line's trigger is 1.2 wide around x = 0.4, so it covers x -0.2 to 1.0. That
		// spans every lane but stops short of the opponent at 1.2.
		GameObject finish = Make ("FinishLine", 0.4f);
		Box (finish, 1.2f, 2, 1, true);
		finish.AddComponent<FinishLine> ().scoreTable = table;
		DistanceMarker marker = Texture ("DistanceMarker", 0, 770, 20, 20).AddComponent<DistanceMarker> ();
		// Engine.Prefab returns the same object, so the marker holds the finish line with its
		// scoreTable already set; from here on the finish line is out of the scene.
		marker.finishLine = Engine.Prefab (finish);
		marker.multiplier = 12000;

		// Two spare sections at z = 0 are cross-linked: first.level01 is the second road's prefab
		// and second.level01 is the first road's, so copies laid from them alternate between the
		// two.
		LevelCreator first = Section (0), second = Section (0);
		// The creator's parent is the Road, so the whole section, creator and destructor included,
		// becomes the prefab.
		first.level01 = Engine.Prefab (second.transform.parent.gameObject);
		second.level01 = Engine.Prefab (first.transform.parent.gameObject);
		// The two live sections at z 5 and 91 lie 86 apart, one section length. Both start the
		// chain with the first road's prefab.
		Section (5).level01 = second.level01;
		Section (91).level01 = second.level01;

		// There is one vehicle prefab and three separate but identical roadblock prefabs. Money
		// and the repair pickup are 0.1 x 0.1 x 0.2 trigger prefabs.
		GameObject vehicle = Vehicle ();
		GameObject[] blocks = { RoadBlock (), RoadBlock (), RoadBlock () };
		GameObject money = Make ("Money");
		Box (money, 0.1f, 0.1f, 0.2f, true);
		money.AddComponent<Money> ();
		Engine.Prefab (money);
		GameObject repair = Make ("FixerObject");
		Box (repair, 0.1f, 0.1f, 0.2f, true);
		repair.AddComponent<FixerObject> ();
		Engine.Prefab (repair);

		// Enumerable.Repeat fills all 13 slots with the same vehicle prefab, not with 13 copies.
		Make ("EmitterLane", 0.7f).AddComponent<EmitterLane> ().vehicles = Enumerable.Repeat (vehicle, 13).ToArray ();
		// The same blocks array is handed to this emitter, the sides emitter and the middle
		// emitter.
		Make ("PlaneEmitter", 0.3f).AddComponent<PlaneEmitter> ().roadblock = blocks;
		RoadBlockSidesEmitter sides = Make ("RoadBlockSidesEmitter", 0.1f).AddComponent<RoadBlockSidesEmitter> ();
		sides.roadblock = blocks;
		sides.intervalRange01 = 4;
		sides.intervalRange02 = 3;
		sides.intervalRange03 = 3;
		GameObject middleHolder;
		GameObject repairHolder;
		// Odd levels (1, 3, 5, 7, 9) use the three-lane holders and even levels the four-lane
		// ones. Each four-lane holder takes one more position.
		if (n % 2 == 1) {
			middleHolder = Make ("RoadBlockMiddleEmitterHolder3Lanes", 0.1f);
			RoadBlockMiddleEmitterHolder3Lanes lanes = middleHolder.AddComponent<RoadBlockMiddleEmitterHolder3Lanes> ();
			lanes.position01 = 0.1f;
			lanes.position02 = 0.3f;
			repairHolder = Make ("UniversalEmitterHolder3Lanes", 0.5f);
			UniversalEmitterHolder3Lanes repairLanes = repairHolder.AddComponent<UniversalEmitterHolder3Lanes> ();
			repairLanes.position01 = 0.5f;
			repairLanes.position02 = 0.3f;
			repairLanes.position03 = 0.5f;
			repairLanes.DistanceAhead = 30;
		} else {
			middleHolder = Make ("RoadBlockMiddleEmitterHolder4Lanes", 0.1f);
			RoadBlockMiddleEmitterHolder4Lanes lanes = middleHolder.AddComponent<RoadBlockMiddleEmitterHolder4Lanes> ();
			lanes.position01 = 0.1f;
			lanes.position02 = 0.3f;
			lanes.position03 = 0.1f;
			repairHolder = Make ("UniversalEmitterHolder4Lanes", 0.5f);
			UniversalEmitterHolder4Lanes repairLanes = repairHolder.AddComponent<UniversalEmitterHolder4Lanes> ();
			repairLanes.position01 = 0.5f;
			repairLanes.position02 = 0.3f;
			repairLanes.position03 = 0.5f;
			repairLanes.position04 = 0.5f;
			repairLanes.DistanceAhead = 30;
		}
		// The middle emitter is a child at the origin of whichever holder was chosen, so it starts
		// at the holder's x = 0.1.
		RoadBlockMiddleEmitter middle = Make ("RoadBlockMiddleEmitter", 0, 0, 0, middleHolder).AddComponent<RoadBlockMiddleEmitter> ();
		middle.roadblock = blocks;
		middle.DistanceAhead = 45;
		middle.intervalMin = 2;
		middle.intervalMax = 4;
		// Likewise, the fixer emitter sits at the repair holder's x = 0.5 and is given the repair
		// prefab built above.
		Make ("FixerEmitter", 0, 0, 0, repairHolder).AddComponent<FixerEmitter> ().fixer = repair;
		GameObject moneyHolder = Make ("MoneyEmitterHolder", 0.5f);
		MoneyEmitterHolder moneyLanes = moneyHolder.AddComponent<MoneyEmitterHolder> ();
		moneyLanes.position01 = 0.5f;
		moneyLanes.position02 = 0.3f;
		moneyLanes.position03 = 0.5f;
		moneyLanes.position04 = 0.7f;
		moneyLanes.position05 = 0.5f;
		moneyLanes.position06 = 0.5f;
		// All four entries refer to the one money prefab.
		Make ("MoneyEmitter", 0, 0, 0, moneyHolder).AddComponent<MoneyEmitter> ().money = new[] { money, money, money, money };
		// The flip trigger sits at z = 150 in the traffic lane x = 0.7 and is 0.2 wide, covering x
		// 0.6 to 0.8.
		GameObject flip = Make ("FlipCar", 0.7f, 0, 150);
		Box (flip, 0.2f, 1, 1, true);
		flip.AddComponent<FlipCar> ();

		Make ("BackGroundCity", 0.4f, 5, 40).AddComponent<BackGroundCity> ();
		Make ("Blocks", 0.4f).AddComponent<Blocks> ();
		// The solid side blocks are 0.1 wide, spanning x -0.1 to 0 and 0.8 to 0.9. That is just
		// outside the outer lanes at 0.1 and 0.7, which are also the limiter's bounds below.
		foreach (GameObject side in new[] { Make ("SideBlockLeft", -0.05f), Make ("SideBlockRight", 0.85f) }) {
			Box (side, 0.1f, 1, 4, false);
			side.AddComponent<SideBlock> ();
		}
		SideLimiter limiter = Make ("SideLimiter").AddComponent<SideLimiter> ();
		limiter.limitLeft = 0.1f;
		limiter.limitRight = 0.7f;
		// Ground sits on the road's centre line x = 0.4, 0.1 below and 10 behind, and follows the
		// player's transform.
		Make ("Ground", 0.4f, -0.1f, -10).AddComponent<FollowZaxis> ().target = player.transform;
		Make ("Clouds", 0.4f, 10).AddComponent<Camera> ();

		// The opponent has mass 2000 against the player's 500.
		GameObject opponent = Sounding ("Opponent01", 1.2f, 0, -6);
		opponent.AddComponent<Rigidbody> ().mass = 2000;
		OpponentCar rival = opponent.AddComponent<OpponentCar> ();
		rival.FrontLeftWheel = Wheel ("WheelFrontLeft", opponent);
		rival.FrontRightWheel = Wheel ("WheelFrontRight", opponent);
		rival.GearRatio = gears;
		opponent.AddComponent<OpponentCarHandle> ();
		// The detector sits 1 ahead of the opponent's origin, so its 1 deep trigger covers local z
		// 0.5 to 1.5.
		GameObject detector = Make ("OpponentDetector", 0, 0, 1, opponent);
		Box (detector, 0.1f, 0.1f, 1, true);
		detector.AddComponent<OpponentDetector> ();
		// The traffic car shares the opponent's x = 1.2 and starts 12 ahead of it at z = 6. It has
		// the heaviest body, mass 20000.
		GameObject traffic = Make ("TrafficCar", 1.2f, 0, 6);
		traffic.tag = "Cars";
		traffic.AddComponent<Rigidbody> ().mass = 20000;
		Box (traffic, 0.1f, 0.1f, 0.4f, false);
		VehicleCar driver = traffic.AddComponent<VehicleCar> ();
		// Slower than the opponent, which starts only at GO and so catches it up.
		driver.maxMph = 15;
		driver.FrontLeftWheel = Wheel ("WheelFrontLeft", traffic);
		driver.FrontRightWheel = Wheel ("WheelFrontRight", traffic);
		traffic.AddComponent<VehicleCarHandle> ();
	}

	/// <summary>
	/// Both front wheels get the same local point, (0, 0, 0.2), just ahead of the body's origin,
	/// each with radius 0.1.
	/// </summary>
	static WheelCollider Wheel (string name, GameObject body)
	{
		WheelCollider wheel = Make (name, 0, 0, 0.2f, body).AddComponent<WheelCollider> ();
		wheel.radius = 0.1f;
		return wheel;
	}

	/// <summary>
	/// A road section 86 long from z: its LevelCreator lays the next one when entered and goes 1 s after it is left.
	/// </summary>
	static LevelCreator Section (float z)
	{
		// The road sits on the centre line x = 0.4. Its creator and destructor are children at its
		// origin, so they move with it.
		GameObject section = Make ("Road", 0.4f, 0, z);
		section.AddComponent<LevelFlip> ();
		GameObject creator = Make ("LevelCreator", 0, 0, 0, section);
		// The creator trigger is 1 deep at the section's start, 2 high and 1.2 wide, covering x
		// -0.2 to 1.0 as the finish line does.
		Box (creator, 1.2f, 2, 1, true);
		LevelCreator next = creator.AddComponent<LevelCreator> ();
		GameObject destructor = Make ("LevelDestructor", 0, 0, 0, section);
		// A depth of 86 centred at local z 43 puts the destructor over local z 0 to 86, the whole
		// section. For Section (5) that is z 5 to 91, ending where Section (91) begins.
		Box (destructor, 1.2f, 2, 86, true, 43);
		destructor.AddComponent<LevelDestructor> ();
		return next;
	}

	static GameObject Vehicle ()
	{
		// The vehicle starts in the traffic lane, and its body box spans local z -0.2 to 0.2.
		GameObject vehicle = Make ("Vehicle", 0.7f);
		vehicle.tag = "Vehicle";
		vehicle.AddComponent<Rigidbody> ().mass = 1000;
		Box (vehicle, 0.1f, 0.1f, 0.4f, false);
		vehicle.AddComponent<Vehicles> ();
		vehicle.AddComponent<IgnoreCollision> ();
		vehicle.AddComponent<IgnoreCollider> ();
		vehicle.AddComponent<DestroyAfterSurpass> ();
		// The ahead detector is centred 0.5 forward and 0.6 deep, so it covers local z 0.2 to 0.8,
		// starting right at the body's front. At 0.06 wide it is narrower than the body.
		GameObject ahead = Make ("VehicleDetector", 0, 0, 0.5f, vehicle);
		Box (ahead, 0.06f, 0.1f, 0.6f, true);
		ahead.AddComponent<VehicleDetector> ();
		GameObject overtake = Make ("ScoreDetector", 0, 0, 0, vehicle);
		// At 0.34 wide this trigger reaches 0.17 to each side. A 0.1 wide car one lane over, 0.2
		// away, has its near edge at 0.15 and so overlaps it by 0.02.
		Box (overtake, 0.34f, 0.1f, 0.4f, true);
		overtake.AddComponent<ScoreDetector> ();
		GameObject crash = Make ("CrashDetectorLow", 0, 0, 0, vehicle);
		// The crash trigger is exactly the size of the body.
		Box (crash, 0.1f, 0.1f, 0.4f, true);
		crash.AddComponent<CrashDetectorLow> ();
		// The Light child sits 0.1 above the body. Prefab walks the children, so the light and
		// every detector leave the scene with the vehicle.
		GameObject light = Make ("Light", 0, 0.1f, 0, vehicle);
		light.AddComponent<Renderer> ();
		light.AddComponent<LightFlareScript> ();
		return Engine.Prefab (vehicle);
	}

	static GameObject RoadBlock ()
	{
		// The roadblock's solid box and its CrashDetectorHigh trigger have the same 0.12 x 0.2 x
		// 0.2 size.
		GameObject block = Make ("RoadBlock");
		block.tag = "RoadBlock";
		Box (block, 0.12f, 0.2f, 0.2f, false);
		block.AddComponent<DestroyAfterSurpass> ();
		GameObject crash = Make ("CrashDetectorHigh", 0, 0, 0, block);
		Box (crash, 0.12f, 0.2f, 0.2f, true);
		crash.AddComponent<CrashDetectorHigh> ();
		return Engine.Prefab (block);
	}

	/// <summary>
	/// The end of a round: its words and buttons are prefabs, its figures children.
	/// </summary>
	static GameObject ScoreTable ()
	{
		// Words and clips are held as fields pointing at prefabs. The figures and the home and
		// ranking buttons are children of the table itself, so the final Prefab call takes them
		// out of the scene along with it.
		GameObject table = Sounding ("ScoreTable");
		ScoreTable end = table.AddComponent<ScoreTable> ();
		end.wordings = Placeholder ("Wordings", "Score table");
		end.levelComplete = Placeholder ("LevelComplete", "Level complete");
		end.levelFailed = Placeholder ("LevelFailed", "Level failed");
		end.youNeed = Placeholder ("YouNeed", "You need");
		end.crashed = Placeholder ("Crashed", "Crashed");
		end.gameOver = Placeholder ("GameOver", "Game over");
		end.timesUp = Placeholder ("TimesUp", "Time's up");
		end.finishedWin = Clip ("win");
		end.finishedLo = Clip ("lose");
		GameObject youNeed = Text ("YouNeedShow", 0.6f, 0.4f);
		youNeed.AddComponent<ScoreTableLevelFailedYouNeed> ();
		end.youNeedShow = Engine.Prefab (youNeed);
		// The restart, home and ranking buttons form a row at y 200 from the bottom, at x 190, 20
		// and 360. The next-level button sits above restart at y 280.
		GameObject restart = Texture ("ButtonRestart", 190, 200, 100, 60);
		restart.AddComponent<ScoreTableButtonRestart> ();
		end.restart = Engine.Prefab (restart);
		// NextLevel is a plain holder whose only child is the button, so making the holder a
		// prefab also takes the button out of the scene.
		GameObject next = Make ("NextLevel");
		GameObject nextButton = Texture ("ButtonNextLevel", 190, 280, 100, 60, next);
		// Loading builds a fresh loading screen just for this button, and that screen is made a
		// prefab at once.
		nextButton.AddComponent<ScoreTableButtonNextLevel> ().backGroundLoading = Engine.Prefab (Loading ());
		end.nextLevel = Engine.Prefab (next);
		// The six figures are GUIText children that start empty, stacked from y 0.75 down to 0.5
		// in steps of 0.05.
		Text ("ScoreTableLives", 0.3f, 0.75f, "", table).AddComponent<ScoreTableLives> ();
		Text ("ScoreTableMaxSpeed", 0.3f, 0.7f, "", table).AddComponent<ScoreTableMaxSpeed> ();
		Text ("ScoreTableRecord", 0.3f, 0.65f, "", table).AddComponent<ScoreTableRecord> ();
		Text ("ScoreTableScore", 0.3f, 0.6f, "", table).AddComponent<ScoreTableScore> ();
		Text ("ScoreTableTotalMoney", 0.3f, 0.55f, "", table).AddComponent<ScoreTableTotalMoney> ();
		Text ("ScoreTableTotalScore", 0.3f, 0.5f, "", table).AddComponent<ScoreTableTotalScore> ();
		Texture ("ScoreTableButtonHome", 20, 200, 100, 60, table).AddComponent<ScoreTableButtonHome> ();
		Texture ("ScoreTableButtonRanking", 360, 200, 100, 60, table).AddComponent<ScoreTableButtonRanking> ();
		return Engine.Prefab (table);
	}
}
