/*
 * Computes Controller.livesMultiple once at start as 1000 per life, so 3 lives give 3000, and
 * shows it every frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableLives : MonoBehaviour {
    
    public  void Start () {
	    Controller.livesMultiple = Controller.lives*1000;
    }
    
    public  void Update () {
        guiText.text = Controller.livesMultiple.ToString();
	}
}
