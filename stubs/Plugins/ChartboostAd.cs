// A plain stand-in for the Chartboost ad plug-in: no network, no ad. Each call prints a line and is kept.
using System;
using System.Collections.Generic;

public class ChartboostAd
{
	static ChartboostAd instance;
	/// <summary>
	/// The calls asked for, in order.
	/// </summary>
	public List<string> calls = new List<string> ();

	public static ChartboostAd Instance ()
	{
		if (instance == null)
			instance = new ChartboostAd ();
		return instance;
	}

	void Called (string call)
	{
		calls.Add (call);
		Console.WriteLine ("ChartboostAd." + call);
	}

	public void LoadInterstitialAd (string location, bool show)
	{
		Called ("LoadInterstitialAd(" + (location ?? "default") + ", " + show + ")");
	}

	public void ShowInterstitialAd ()
	{
		Called ("ShowInterstitialAd");
	}
}
