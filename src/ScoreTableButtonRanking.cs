/*
 * On a click it plays the sound, submits Controller.score to a leaderboard through GoogleGPGS and
 * opens that leaderboard. Update's texture hit test and OnMouseDown both lead to the same two
 * calls.
 */
using UnityEngine;



[System.Serializable]
public class ScoreTableButtonRanking : MonoBehaviour {
    
    public  void Update () {
	    if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) ){
            audio.Play();


            GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID",Controller.score);
            GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");


        }
    }

    public  void OnMouseDown () {
            audio.Play();

            GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID",Controller.score);
            GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
          

    }
	
}
