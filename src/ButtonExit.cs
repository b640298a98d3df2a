/*
 * Quits the application when its texture is clicked, unless an object named iap exists.
 */
using UnityEngine;

[System.Serializable]
public class ButtonExit : MonoBehaviour {

	public  void Update () {
	    if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) && GameObject.Find("iap") == null){
            Application.Quit();
        }
	}
}
