/*
 * Keeps game-wide state in static fields that the other scripts read and write, loads saved
 * progress from PlayerPrefs, then opens the MenuMain scene after two seconds. DontDestroyOnLoad
 * keeps its object alive across scene loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Controller : MonoBehaviour
{
	[System.NonSerialized]
	public static bool isPaused;
	[System.NonSerialized]
	public static bool canPlay;
	[System.NonSerialized]
	public static int time = 90;
	[System.NonSerialized]
	public static int score;
	[System.NonSerialized]
	public static int livesMultiple;
	[System.NonSerialized]
	public static int totalMoney;
	[System.NonSerialized]
	public static int record;
	[System.NonSerialized]
	public static int vehicles; //Carros ultrapassados
	/// <summary>
	/// ScoreTable toggles this between 1 and 2 to alternate which interstitial network is shown.
	/// </summary>
	[System.NonSerialized]
	public static int ad = 1;
	[System.NonSerialized]
	public static int item01 = 1, item02 = 1, item03 = 1, item04 = 1, item05 = 1, item06 = 1;
	[System.NonSerialized]
	public static int item02Price = 50000;
	[System.NonSerialized]
	public static int item03Price = 75000;
	[System.NonSerialized]
	public static int item04Price = 80000;
	[System.NonSerialized]
	public static int item05Price = 95000;
	[System.NonSerialized]
	public static int item06Price = 100000;
	/// <summary>
	/// Selected car index, which the menu swipes keep within 1 to 6.
	/// </summary>
	[System.NonSerialized]
	public static int player = 1;
	[System.NonSerialized]
	public static int levelPosition;
	[System.NonSerialized]
	public static int level = 1;
	[System.NonSerialized]
	public static int minScore = 8000;
	[System.NonSerialized]
	public static float maxSpeed = 1;
	[System.NonSerialized]
	public static int lives = 3;
	[System.NonSerialized]
	public static int volume = 5;
	[System.NonSerialized]
	public static int music = 1;
	[System.NonSerialized]
	public static bool showButtons = true; //Habilita ou desabilita os botões in game.

	IEnumerator Start ()
	{
		// Time is reset to 90 seconds whenever this Start runs, and TimeController copies it into
		// its countdown.
		time = 90;
		DontDestroyOnLoad (transform.gameObject);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.SetResolution (480, 800, true);
		Application.targetFrameRate = 800;
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run level, music and the
		// item flags become 0 instead of their field defaults of 1.
		totalMoney = PlayerPrefs.GetInt ("TotalMoney");
		level = PlayerPrefs.GetInt ("Level");
		music = PlayerPrefs.GetInt ("Music");
		record = PlayerPrefs.GetInt ("Record");
		item02 = PlayerPrefs.GetInt ("item02");
		item03 = PlayerPrefs.GetInt ("item03");
		item04 = PlayerPrefs.GetInt ("item04");
		item05 = PlayerPrefs.GetInt ("item05");
		item06 = PlayerPrefs.GetInt ("item06");
				
		yield return new WaitForSeconds (2);
		Application.LoadLevel ("MenuMain");
	}

}
