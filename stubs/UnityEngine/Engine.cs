// A plain stand-in for the Unity engine: the scene, the frame loop, messages and coroutines,
// with the few members a host needs to load scenes and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The objects in the scene, in the order they were made.
		/// </summary>
		public static List<GameObject> scene = new List<GameObject> ();
		/// <summary>
		/// The host's builder for each level name that Application.LoadLevel may ask for.
		/// </summary>
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		internal static List<GameObject> doomed = new List<GameObject> ();
		internal static string levelAsked;
		internal static int frame;
		internal static double now;
		static List<Routine> routines = new List<Routine> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double due;
			public int dueFrame;
		}

		/// <summary>
		/// Takes an object and its children out of the scene: a prefab, which only Instantiate copies in.
		/// </summary>
		public static GameObject Prefab (GameObject g)
		{
			scene.Remove (g);
			g.inScene = false;
			foreach (Transform child in g.transform.children)
				Prefab (child.gameObject);
			return g;
		}

		/// <summary>
		/// Runs the builder of a level at once, as the first scene.
		/// </summary>
		public static void Boot (string level)
		{
			Application.loadedLevelName = level;
			levels [level] ();
		}

		/// <summary>
		/// One frame of 1/30 s, in Unity's order.
		/// </summary>
		public static void Frame ()
		{
			frame++;
			now += Time.deltaTime;
			Time.time = (float)now;
			Input.NextFrame ();
			Physics.Step ();
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.started && b.enabled && b.born < frame && Alive (b)) {
					b.started = true;
					Call (b, "Start", null);
				}
			if (Input.GetMouseButtonDown (0))
				foreach (GameObject g in scene.ToArray ()) {
					GUITexture t = g.GetComponent<GUITexture> ();
					if (t != null && t.enabled && t.HitTest (Input.mousePosition))
						Send (g, "OnMouseDown", null);
				}
			Dispatch ("Update");
			foreach (Routine r in routines.ToArray ())
				if (!Alive (r.owner))
					routines.Remove (r);
				else if (now >= r.due - 1e-6 && frame >= r.dueFrame)
					Step (r);
			Dispatch ("LateUpdate");
			GUI.drawn.Clear ();
			Dispatch ("OnGUI");
			foreach (GameObject g in doomed)
				Remove (g);
			doomed.Clear ();
			if (levelAsked != null) {
				string level = levelAsked;
				levelAsked = null;
				if (!levels.ContainsKey (level)) {
					Console.WriteLine ("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
					return;
				}
				foreach (GameObject g in scene.ToArray ())
					if (g.transform.parent == null && !g.keep)
						Remove (g);
				Application.loadedLevelName = level;
				levels [level] ();
			}
		}

		static void Dispatch (string message)
		{
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.enabled && Alive (b)) {
					GUI.owner = b.name;
					Call (b, message, null);
				}
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject g in scene)
				foreach (Component c in g.components)
					if (c is MonoBehaviour)
						list.Add ((MonoBehaviour)c);
			return list;
		}

		static bool Alive (Component c)
		{
			return !c.gameObject.destroyed && c.gameObject.inScene;
		}

		static void Remove (GameObject g)
		{
			foreach (Transform child in g.transform.children.ToArray ())
				Remove (child.gameObject);
			if (g.transform.parent != null)
				g.transform.parent.children.Remove (g.transform);
			g.destroyed = true;
			g.inScene = false;
			scene.Remove (g);
		}

		/// <summary>
		/// SendMessage: calls the method on every behaviour of the object that has it.
		/// </summary>
		internal static void Send (GameObject g, string message, object argument)
		{
			if (!g.inScene)
				return;
			foreach (Component c in g.components.ToArray ())
				if (c is MonoBehaviour && Alive (c))
					Call ((MonoBehaviour)c, message, argument);
		}

		/// <summary>
		/// Calls a message by name, public or not; one that returns IEnumerator runs as a coroutine.
		/// An exception is printed, as Unity logs it, and the frame goes on.
		/// </summary>
		static void Call (MonoBehaviour b, string message, object argument)
		{
			string key = b.GetType ().FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				method = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods [key] = method;
			}
			if (method == null)
				return;
			try {
				object result = method.Invoke (b, method.GetParameters ().Length == 1 ? new object[] { argument } : null);
				if (result is IEnumerator)
					Run (b, (IEnumerator)result);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + b.GetType ().Name + "." + message + ")");
			}
		}

		/// <summary>
		/// StartCoroutine: runs the routine at once up to its first yield.
		/// </summary>
		internal static void Run (MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r)
		{
			bool more;
			try {
				more = r.steps.MoveNext ();
			} catch (Exception e) {
				Console.WriteLine (e.GetType ().Name + ": " + e.Message + " (coroutine of " + r.owner.GetType ().Name + ")");
				more = false;
			}
			if (!more) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.due = wait != null ? now + wait.seconds : now;
			r.dueFrame = frame + 1;
		}
	}
}
