/*
 * At start it adds Controller.score to Controller.totalMoney and saves the result under the key
 * TotalMoney. It then shows the balance every frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableTotalMoney : MonoBehaviour {
    
    public  void Start () {
	     Controller.totalMoney += Controller.score;
        PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
    }
    
    public  void Update () {
        guiText.text = Controller.totalMoney.ToString();
	}
}
