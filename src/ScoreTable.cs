/*
 * Drives the end-of-round screen. On start it shows an interstitial from one of two ad networks in
 * turn and stops the player's audio. The Finished, Crashed and TimesUp coroutines spawn result
 * objects and update lives, level and score. Whenever no lives are left, each outcome resets level
 * to 1, lives to 3 and score to 0, then spawns the game-over object after 0.8 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreTable : MonoBehaviour
{
	public GameObject wordings;
	public GameObject nextLevel;
	public GameObject restart;
	public GameObject crashed;
	public GameObject gameOver;
	public GameObject levelComplete;
	public GameObject levelFailed;
	public GameObject youNeed;
	public GameObject youNeedShow;
	public GameObject timesUp;
	public AudioClip finishedWin;
	public AudioClip finishedLo;
	public Transform player;

	IEnumerator Start ()
	{
		yield return new WaitForSeconds (1);
		// Networks alternate: a value of 1 shows Chartboost and switches to 2, and any other value
		// shows AppLovin and switches back to 1.
		if (Controller.ad == 1) {
			ChartboostAd.Instance ().ShowInterstitialAd ();
			Controller.ad = 2;
		} else {
			AppLovin.ShowInterstitial ();
			Controller.ad = 1;
		}
		player = GameObject.Find ("Player").transform;
		player.audio.Stop ();
	}
	
	IEnumerator Finished ()
	{
		Controller.showButtons = false;
		yield return new WaitForSeconds (0.4f);
		Controller.canPlay = false;
		// Ties count as a win: a score of 8000 against the default minScore of 8000 completes the
		// level.
		if (Controller.score >= Controller.minScore) {
			audio.PlayOneShot (finishedWin);
			Instantiate (wordings);
			Instantiate (levelComplete);
			Instantiate (nextLevel);
			Controller.level += 1;
		}
		if (Controller.score < Controller.minScore) {
			audio.PlayOneShot (finishedLo);
			// A life is spent only while one remains; at 0 the run resets to level 1 with 3 lives.
			if (Controller.lives > 0) {
				Instantiate (wordings);
				Instantiate (levelFailed);
				Instantiate (youNeed);
				Instantiate (youNeedShow);
				Instantiate (restart);
				Controller.lives -= 1;
			} else {
				Controller.level = 1;
				Controller.lives = 3;
				Controller.score = 0;
				yield return new WaitForSeconds (0.8f);
				Instantiate (gameOver);
			}
		}
	}
	
	IEnumerator Crashed ()
	{
		Controller.score = 0;
		Controller.canPlay = false;
		audio.PlayOneShot (finishedLo);
		if (Controller.lives > 0) {
			Controller.lives -= 1;
			Instantiate (restart);
			yield return new WaitForSeconds (0.8f);
			Instantiate (crashed);

		} else {
			Controller.level = 1;
			Controller.lives = 3;
			Controller.score = 0;
			yield return new WaitForSeconds (0.8f);
			Instantiate (gameOver);
		}
	}
	
	IEnumerator TimesUp ()
	{
		Controller.canPlay = false;
		audio.PlayOneShot (finishedLo);
		Controller.score = 0;
		
		if (Controller.lives > 0) {
			Controller.lives -= 1;
			Instantiate (restart);
			yield return new WaitForSeconds (0.8f);
			Instantiate (timesUp);
		} else {
			Controller.level = 1;
			Controller.lives = 3;
			Controller.score = 0;
			yield return new WaitForSeconds (0.8f);
			Instantiate (gameOver);
		}
	}
}
