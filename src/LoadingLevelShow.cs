/*
 * Shows Controller.level as text every frame, first treating a level of 0 as 1.
 */
using UnityEngine;

[System.Serializable]
public class LoadingLevelShow : MonoBehaviour {

	public  void Start () {
	    if(Controller.level == 0) Controller.level = 1;
    }
    
    public  void Update () {
        
        guiText.text = Controller.level.ToString();
	}
}
