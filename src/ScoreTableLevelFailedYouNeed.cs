/*
 * Shows Controller.minScore as text every frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableLevelFailedYouNeed : MonoBehaviour {

	public  void Start () {
	   
    }
    
    public  void Update () {
        guiText.text = Controller.minScore.ToString();
	}
}
