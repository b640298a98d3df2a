/*
 * Shows Controller.maxSpeed every frame, rounded to a whole number by the f0 format.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableMaxSpeed : MonoBehaviour {

	public  void Start () {
	   
    }
    
    public  void Update () {
        guiText.text = Controller.maxSpeed.ToString("f0");
	}
}
