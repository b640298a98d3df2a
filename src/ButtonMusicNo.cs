/*
 * Every frame, enables this texture while Controller.music is 1 and disables it while it is 0.
 * Nothing changes while an object named iap exists.
 */
using UnityEngine;

[System.Serializable]
public class ButtonMusicNo : MonoBehaviour {

	
	public  void Update () {
	    if(Controller.music == 0 && GameObject.Find("iap") == null){
            GetComponent<GUITexture>().enabled = false;
        }
        if(Controller.music == 1 && GameObject.Find("iap") == null){
            GetComponent<GUITexture>().enabled = true;
        }
	}
}
