/*
 * On a click it plays the sound and loads the MenuLoading scene. Either Update's GUITexture hit
 * test or OnMouseDown triggers it.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableButtonRestart : MonoBehaviour {
    
    public  void Update () {
	    if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) ){
            audio.Play();
            Application.LoadLevel("MenuLoading");
        }
    }
    public  void OnMouseDown () {
            audio.Play();
            Application.LoadLevel("MenuLoading");
    }
	
}
