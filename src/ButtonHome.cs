/*
 * Draws an immediate-mode GUI button in a configurable rectangle while Controller.showButtons is
 * true. Pressing it plays the attached sound and loads the MenuMain scene.
 */
using UnityEngine;

[System.Serializable]
public class ButtonHome : MonoBehaviour {
    
	public GUISkin mainSkin;
    public Texture btnTexture;
    public float positionX=200;
    public float positionY=200;
    public float sizeX=400;
    public float sizeY=200;
    
    public  void OnGUI () {
		if(Controller.showButtons){
        GUI.skin = mainSkin;
        if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY),btnTexture)){
            audio.Play();
            Application.LoadLevel("MenuMain");
        }
        }
    }
    
    
	
}
