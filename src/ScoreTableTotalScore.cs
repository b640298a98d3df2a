/*
 * Shows Controller.score every frame, the same value ScoreTableScore displays.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableTotalScore : MonoBehaviour {

	public  void Start () {
	    
    }
    
    public  void Update () {
        guiText.text = Controller.score.ToString();
	}
}
