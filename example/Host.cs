// The host: starts the engine stand-in on the boot scene, runs the commands a line each and prints
// the screen as text.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Host
{
	static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

	/// <summary>
	/// PlayerPrefs from the file given (in memory without one), Random seeded when asked, then the boot scene.
	/// </summary>
	public static void Start (string prefs, int? seed)
	{
		PlayerPrefs.Load (prefs);
		if (seed.HasValue)
			UnityEngine.Random.seed = seed.Value;
		Scenes.Register ();
		Engine.Boot ("Boot");
	}

	public static void Main (string[] args)
	{
		string prefs = null;
		int? seed = null;
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args [i] == "--prefs")
				prefs = args [i + 1];
			if (args [i] == "--seed")
				seed = int.Parse (args [i + 1]);
		}
		Start (prefs, seed);
		string line;
		while (Application.isPlaying && (line = Console.ReadLine ()) != null)
			Do (line);
	}

	/// <summary>
	/// One command: wait S, click X Y, press X Y, release, tilt Y, swipe X1 Y1 X2 Y2, show.
	/// </summary>
	public static void Do (string line)
	{
		string[] w = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		float[] n = new float[w.Length - 1];
		for (int i = 1; i < w.Length; i++)
			n [i - 1] = float.Parse (w [i], invariant);
		switch (w [0]) {
		case "wait":
			for (int frames = (int)Math.Round (n [0] / Time.deltaTime); frames > 0; frames--)
				Frame ();
			break;
		case "click":
			Do ("press " + w [1] + " " + w [2]);
			Do ("release");
			break;
		case "press":
			Input.mousePosition = new Vector3 (n [0], n [1], 0);
			Input.mouseHeld = true;
			Frame ();
			break;
		case "release":
			Input.mouseHeld = false;
			Frame ();
			break;
		case "tilt":
			Input.acceleration = new Vector3 (0, n [0], 0);
			break;
		case "swipe":
			Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (n [0], n [1]) } };
			Frame ();
			Input.touches = new Touch[] { new Touch { phase = TouchPhase.Ended, position = new Vector2 (n [2], n [3]) } };
			Frame ();
			Input.touches = new Touch[0];
			break;
		case "show":
			Console.Write (Show ());
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static void Frame ()
	{
		if (Application.isPlaying)
			Engine.Frame ();
	}

	/// <summary>
	/// The screen as text: the level, the texts, the textures, what OnGUI drew and the objects.
	/// </summary>
	public static string Show ()
	{
		StringBuilder s = new StringBuilder ();
		s.AppendLine (string.Format (invariant, "== {0} at {1:0.00} s", Application.loadedLevelName, Time.time));
		foreach (GameObject g in Engine.scene) {
			GUIText text = g.GetComponent<GUIText> ();
			if (text != null)
				s.AppendLine ("text " + g.name + ": " + text.text);
		}
		foreach (GameObject g in Engine.scene) {
			GUITexture texture = g.GetComponent<GUITexture> ();
			if (texture != null && texture.enabled)
				s.AppendLine ("texture " + g.name + " " + GUI.Format (texture.screenRect));
		}
		foreach (string drawn in GUI.drawn)
			s.AppendLine ("gui " + drawn);
		foreach (GameObject g in Engine.scene) {
			Vector3 p = g.transform.position;
			s.AppendLine (string.Format (invariant, "object {0} ({1:0.##}, {2:0.##}, {3:0.##})", g.name, p.x, p.y, p.z));
		}
		return s.ToString ();
	}
}
