/*
 * Shows Controller.score as plain text, refreshed every frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableScore : MonoBehaviour {
    
    public  void Update () {
        guiText.text = Controller.score.ToString();
	}
}
