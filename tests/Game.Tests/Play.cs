using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the example's host, after putting every static of the game, the engine
/// stand-in and the plug-ins back to its first value.
/// </summary>
static class Play
{
	public static StringWriter output;
	public static string prefsFile;

	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>
	/// Puts the statics back to the values they had first: a collection or an array starts empty again.
	/// </summary>
	static void Reset ()
	{
		if (firstValues == null) {
			firstValues = new Dictionary<FieldInfo, object> ();
			foreach (Assembly assembly in new[] { typeof(Controller).Assembly, typeof(AppLovin).Assembly, typeof(Engine).Assembly })
				foreach (Type type in assembly.GetTypes ())
					if (!type.ContainsGenericParameters)
						foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
							if (!field.IsLiteral && !field.IsInitOnly)
								firstValues [field] = field.GetValue (null);
		}
		foreach (KeyValuePair<FieldInfo, object> first in firstValues) {
			object value = first.Value;
			if (value is Array)
				value = Array.CreateInstance (value.GetType ().GetElementType (), 0);
			else if (value != null && !value.GetType ().IsValueType && !(value is string))
				value = Activator.CreateInstance (value.GetType ());
			first.Key.SetValue (null, value);
		}
	}

	public static void Boot (string prefs = "")
	{
		Reset ();
		output = new StringWriter ();
		Console.SetOut (output);
		prefsFile = Path.GetTempFileName ();
		File.WriteAllText (prefsFile, prefs.Replace (' ', '\n'));
		Host.Start (prefsFile, 7);
	}

	/// <summary>
	/// From boot through MenuMain, MenuSelect (car 1) and MenuLoading to the start of the level.
	/// </summary>
	public static void ToLevel (string prefs = "")
	{
		Boot (prefs);
		Do ("wait 2.5", "click 240 510", "wait 0.5", "click 240 80", "wait 3.5");
	}

	public static string Do (params string[] commands)
	{
		foreach (string command in commands)
			Host.Do (command);
		return Host.Show ();
	}

	public static GameObject Find (string name)
	{
		return GameObject.Find (name);
	}

	public static string Text (string name)
	{
		return Find (name).GetComponent<GUIText> ().text;
	}

	public static string Saved ()
	{
		return File.ReadAllText (prefsFile);
	}

	public static FixerController Fixer { get { return Find ("FixerController").GetComponent<FixerController> (); } }
	public static Vector3 Position (string name) { return Find (name).transform.position; }

	/// <summary>
	/// Puts a copy of a prefab into the scene well ahead and, once it has started, onto the player.
	/// </summary>
	public static GameObject PlaceOnPlayer (GameObject prefab, float x)
	{
		GameObject g = Place (prefab, x, Position ("Player").z + 50);
		Do ("wait 0.1");
		g.transform.position = new Vector3 (x, 0, Position ("Player").z);
		return g;
	}

	/// <summary>
	/// Puts a copy of a prefab into the scene at x, z.
	/// </summary>
	public static GameObject Place (GameObject prefab, float x, float z)
	{
		GameObject g = (GameObject)UnityEngine.Object.Instantiate (prefab);
		g.transform.position = new Vector3 (x, 0, z);
		return g;
	}
}
