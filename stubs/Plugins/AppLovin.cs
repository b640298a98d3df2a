// A plain stand-in for the AppLovin ad plug-in: no network, no ad. Each call prints a line and is kept.
using System;
using System.Collections.Generic;

public static class AppLovin
{
	/// <summary>
	/// The calls asked for, in order.
	/// </summary>
	public static List<string> calls = new List<string> ();
	public static bool bannerShown;

	static void Called (string call)
	{
		calls.Add (call);
		Console.WriteLine ("AppLovin." + call);
	}

	public static void InitializeSdk ()
	{
		Called ("InitializeSdk");
	}

	public static void PreloadInterstitial ()
	{
		Called ("PreloadInterstitial");
	}

	public static void ShowAd (float x, float y)
	{
		bannerShown = true;
		Called ("ShowAd(" + x + ", " + y + ")");
	}

	public static void HideAd ()
	{
		bannerShown = false;
		Called ("HideAd");
	}

	public static void ShowInterstitial ()
	{
		Called ("ShowInterstitial");
	}
}
