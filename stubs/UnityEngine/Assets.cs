// A plain stand-in for the Unity engine: GUI, sound, animation and rendering parts. Nothing is drawn
// or heard; each keeps what it was asked, for the host to print.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Font : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Font font;
	}

	/// <summary>
	/// Sits in viewport units: transform.position x and y times the screen size, plus pixelInset.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public Rect screenRect {
			get {
				Vector3 p = transform.position;
				return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}

		public bool HitTest (Vector3 screenPosition)
		{
			return screenRect.Contains (screenPosition);
		}
	}

	/// <summary>
	/// Immediate GUI for OnGUI: what each frame drew is kept for the host to print.
	/// </summary>
	public static class GUI
	{
		public static int depth;
		public static GUISkin skin;
		public static List<string> drawn = new List<string> ();
		internal static string owner = "";

		/// <summary>
		/// True in the frame whose mouse release falls inside the rect; GUI rects count y from the top.
		/// </summary>
		public static bool Button (Rect position, Texture image)
		{
			Draw ("Button", position);
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonUp (0) && position.Contains (new Vector2 (m.x, Screen.height - m.y));
		}

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Draw ("Box", position);
		}

		static void Draw (string kind, Rect r)
		{
			drawn.Add (owner + ": " + kind + " " + Format (r));
		}

		public static string Format (Rect r)
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r.x, r.y, r.width, r.height);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// The clip played last; "default" for Play().
		/// </summary>
		public string played;

		public void Play ()
		{
			played = "default";
		}

		public void Play (string animation)
		{
			played = animation;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}
}
