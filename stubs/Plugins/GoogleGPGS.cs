// A plain stand-in for the Google Play Games leaderboards: no sign-in, no network. It keeps the best
// score of each board and prints a board when asked to show it.
using System;
using System.Collections.Generic;

public class GoogleGPGS
{
	static GoogleGPGS instance;
	/// <summary>
	/// The best score submitted to each board.
	/// </summary>
	public Dictionary<string, long> boards = new Dictionary<string, long> ();

	public static GoogleGPGS Instance ()
	{
		if (instance == null)
			instance = new GoogleGPGS ();
		return instance;
	}

	public void SubmitScore (string leaderboardId, long score)
	{
		Console.WriteLine ("GoogleGPGS.SubmitScore(" + leaderboardId + ", " + score + ")");
		long best;
		if (!boards.TryGetValue (leaderboardId, out best) || score > best)
			boards [leaderboardId] = score;
	}

	public void ShowLeaderboard (string leaderboardId)
	{
		long best;
		Console.WriteLine ("GoogleGPGS.ShowLeaderboard(" + leaderboardId + "): " + (boards.TryGetValue (leaderboardId, out best) ? "best " + best : "no scores"));
	}
}
