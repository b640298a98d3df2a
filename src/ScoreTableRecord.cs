/*
 * Shows Controller.record every frame with a dollar prefix; for example, 1500 shows as "$ 1500".
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableRecord : MonoBehaviour {

	public  void Start () {
	   
    }
    
    public  void Update () {
        guiText.text = "$ "+Controller.record.ToString();
    }
    
    public  void UpdateRecord () {
	   
    }
}
