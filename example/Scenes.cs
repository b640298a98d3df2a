// The host's scenes: a builder for each level name that the scripts load, holding the objects, the
// prefabs and the inspector values that the scripts look up. Art is a blank placeholder.
// Screen: 480 x 800; GUI rects count y from the top, GUITexture insets and clicks from the bottom.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Level names are formatted with two digits, so n = 1 gives Level01 and n = 10 gives Level10.
	/// </summary>
	public static void Register ()
	{
		Engine.levels ["Boot"] = Boot;
		Engine.levels ["MenuMain"] = MenuMain;
		Engine.levels ["MenuSelect"] = MenuSelect;
		// Loading returns its root object, and the lambda drops it so the builder fits Action.
		Engine.levels ["MenuLoading"] = () => Loading ();
		for (int n = 1; n <= 10; n++) {
			// Each pass takes its own copy of n. Without it, every lambda would capture the one
			// loop variable and build level 11, its value after the loop.
			int level = n;
			Engine.levels ["Level" + n.ToString ("00")] = () => Level (level);
		}
	}

	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject (name);
		// The parent is set before localPosition, so the coordinates given are taken relative to
		// the parent.
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3 (x, y, z);
		return g;
	}

	static GameObject Sounding (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = Make (name, x, y, z, parent);
		g.AddComponent<AudioSource> ();
		return g;
	}

	static GameObject Text (string name, float x, float y, string text = "", GameObject parent = null)
	{
		GameObject g = Make (name, x, y, 0, parent);
		g.AddComponent<GUIText> ().text = text;
		return g;
	}

	/// <summary>
	/// A GUITexture at the bottom left corner, its inset in pixels from there.
	/// </summary>
	static GameObject Texture (string name, float x, float y, float width, float height, GameObject parent = null)
	{
		// The texture is made at position 0, so its screenRect equals the inset when the parent is
		// at the origin. ButtonExit's (10, 10, 80, 60), for example, is hit by a press at (50,
		// 40).
		GameObject g = Sounding (name, 0, 0, 0, parent);
		g.AddComponent<GUITexture> ().pixelInset = new Rect (x, y, width, height);
		return g;
	}

	/// <summary>
	/// An OnGUI button: its rect (y from the top), skin and texture.
	/// </summary>
	static T Button<T> (string name, float x, float y, float width, float height) where T : MonoBehaviour, new()
	{
		// Each T must declare these six as public fields whose types take the values below. If one
		// is missing, GetField returns null and the SetValue call throws.
		T button = Sounding (name).AddComponent<T> ();
		// The y here counts from the top: GUI.Button tests (x, 800 - mouse y). A rect at y 250 and
		// 80 high therefore takes releases whose bottom-counted y lies between 470 and 550.
		object[] values = { x, y, width, height, new GUISkin (), new Texture () };
		string[] fields = { "positionX", "positionY", "sizeX", "sizeY", "mainSkin", "btnTexture" };
		for (int i = 0; i < fields.Length; i++)
			typeof(T).GetField (fields [i]).SetValue (button, values [i]);
		return button;
	}

	static BoxCollider Box (GameObject g, float width, float height, float depth, bool trigger, float centerZ = 0)
	{
		// Only the z of the centre can be shifted; x and y stay on the object's origin.
		BoxCollider box = g.AddComponent<BoxCollider> ();
		box.size = new Vector3 (width, height, depth);
		box.center = new Vector3 (0, 0, centerZ);
		box.isTrigger = trigger;
		return box;
	}

	static GameObject Placeholder (string name, string text = "")
	{
		// Each call makes a new Text at viewport (0.5, 0.5) and takes it out of the scene straight
		// away.
		return Engine.Prefab (Text (name, 0.5f, 0.5f, text));
	}

	static AudioClip Clip (string name)
	{
		// Each call makes a new clip, so two clips with the same name are still distinct objects.
		return new AudioClip { name = name };
	}

	static void Boot ()
	{
		// The boot scene holds only the controller, with its music already playing.
		GameObject controller = Sounding ("Controller");
		controller.AddComponent<Controller> ();
		controller.audio.clip = Clip ("music");
		controller.audio.Play ();
	}

	static void MenuMain ()
	{
		Make ("AppLovinInitiateSDK").AddComponent<AppLovinInitiateSDK> ();
		Button<ButtonPlay> ("ButtonPlay", 140, 250, 200, 80);
		Button<ButtonScores> ("ButtonScores", 140, 350, 200, 80);
		Button<ButtonMoreGames> ("ButtonMoreGames", 140, 450, 200, 80);
		Texture ("ButtonExit", 10, 10, 80, 60).AddComponent<ButtonExit> ();
		// ButtonMusic and ButtonMusicNo share the inset (390, 10, 80, 60), so a press there sends
		// OnMouseDown to each of them that is enabled.
		Texture ("ButtonMusic", 390, 10, 80, 60).AddComponent<ButtonMusic> ().music = Clip ("music");
		Texture ("ButtonMusicNo", 390, 10, 80, 60).AddComponent<ButtonMusicNo> ();
	}

	static void MenuSelect ()
	{
		GameObject[] cars = new GameObject[6];
		// The cars stand 10 apart on x, from 0 to 50, all at z = 5, and CameraTarget gets them in
		// order.
		for (int i = 0; i < 6; i++)
			cars [i] = Make ("Car" + (i + 1), i * 10, 0, 5);
		GameObject target = Make ("CameraTarget");
		CameraTarget follow = target.AddComponent<CameraTarget> ();
		follow.player01 = cars [0];
		follow.player02 = cars [1];
		follow.player03 = cars [2];
		follow.player04 = cars [3];
		follow.player05 = cars [4];
		follow.player06 = cars [5];
		Make ("Main Camera", 0, 2, -5).AddComponent<CameraMenuSelect> ().target = target;
		Button<ButtonHome> ("ButtonHome", 20, 20, 100, 60);
		Button<ButtonLeft> ("ButtonLeft", 20, 360, 100, 60);
		Button<ButtonRight> ("ButtonRight", 360, 360, 100, 60);
		ButtonPlayMenuSelect play = Button<ButtonPlayMenuSelect> ("ButtonPlayMenuSelect", 140, 680, 200, 80);
		play.positionXOpen = 140;
		// 800 equals the screen height.
		play.positionYLocked = 800;
		Texture ("MenuSelectPlayerArrowLeft", 20, 500, 60, 60).AddComponent<MenuSelectPlayerArrowLeft> ();
		Texture ("MenuSelectPlayerArrowRight", 400, 500, 60, 60).AddComponent<MenuSelectPlayerArrowRight> ();
		Text ("playerPriceController", 0.5f, 0.8f).AddComponent<playerPriceController> ();
		// The panel and its Ok child leave the scene together when the panel is made a prefab
		// below.
		GameObject panel = Text ("NotEnough", 0, 0, "Not enough money");
		Texture ("Ok", 190, 300, 100, 60, panel).AddComponent<Ok> ();
		// With the button at position 0, this inset runs from x -107 to -7, left of the screen. No
		// press on the screen hits it while the button stays there.
		GameObject buy = Texture ("ButtonBuy", -107, 200, 100, 60);
		buy.AddComponent<ButtonBuy> ().notEnough = Engine.Prefab (panel);
		AccelerationStatus acceleration = Make ("AccelerationStatus").AddComponent<AccelerationStatus> ();
		// The three status rows sit 30 apart, at y 460, 490 and 520.
		acceleration.positionY = 460;
		acceleration.mainSkin = new GUIStyle ();
		TopSpeedStatus topSpeed = Make ("TopSpeedStatus").AddComponent<TopSpeedStatus> ();
		topSpeed.positionY = 490;
		topSpeed.mainSkin = new GUIStyle ();
		CarStatus status = Make ("CarStatus").AddComponent<CarStatus> ();
		status.positionY = 520;
		status.mainSkin = new GUIStyle ();
		Make ("Info").AddComponent<Info> ();
	}

	/// <summary>
	/// The loading screen: the level, its time limit and its score goal, then the level.
	/// </summary>
	static GameObject Loading ()
	{
		// When MenuLoading builds this screen, the root stays in the scene and only its three
		// texts are prefabs. ScoreTable instead makes the whole tree a prefab.
		GameObject loading = Make ("BackGroundLoading");
		BackGroundLoading show = loading.AddComponent<BackGroundLoading> ();
		GameObject levelShow = Text ("LoadingLevelShow", 0.5f, 0.6f);
		levelShow.AddComponent<LoadingLevelShow> ();
		show.levelShow = Engine.Prefab (levelShow);
		GameObject time = Text ("LoadingTime", 0.5f, 0.5f);
		time.AddComponent<LoadingTime> ();
		show.time = Engine.Prefab (time);
		GameObject minScore = Text ("LoadingMinScore", 0.5f, 0.4f);
		minScore.AddComponent<LoadingMinScore> ();
		show.minScore = Engine.Prefab (minScore);
		return loading;
	}
}
