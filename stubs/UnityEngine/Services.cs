// A plain stand-in for the Unity engine: time, screen, application, saved settings and input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime = 1 / 30f;
		public static float timeScale = 1;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
		public static int sleepTimeout;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName = "";
		/// <summary>
		/// False once Quit was asked: the host stops.
		/// </summary>
		public static bool isPlaying = true;

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Engine.levelAsked = name;
		}

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit");
			isPlaying = false;
		}

		/// <summary>
		/// No browser here: the address is printed.
		/// </summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL: " + url);
		}
	}

	/// <summary>
	/// Kept in a text file, a key=value line each, at the path the host gives; in memory without one.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		static string file;

		public static void Load (string path)
		{
			file = path;
			values.Clear ();
			if (path != null && File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					int at = line.IndexOf ('=');
					if (at > 0)
						values [line.Substring (0, at).Trim ()] = int.Parse (line.Substring (at + 1).Trim ());
				}
		}

		public static int GetInt (string key)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
			if (file == null)
				return;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (file, lines);
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// Set by the host for each frame: whether the mouse (or finger) is held, where, the touches and the tilt.
	/// </summary>
	public static class Input
	{
		public static bool mouseHeld;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		static bool wasHeld, down, up;

		internal static void NextFrame ()
		{
			down = mouseHeld && !wasHeld;
			up = !mouseHeld && wasHeld;
			wasHeld = mouseHeld;
		}

		public static bool GetMouseButton (int button)
		{
			return mouseHeld;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return down;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return up;
		}

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}
	}
}
