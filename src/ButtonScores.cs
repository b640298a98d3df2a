/*
 * Draws a GUI button that plays the attached sound and loads the MenuSelect scene, the same target
 * as ButtonPlay. It draws regardless of Controller.showButtons.
 */
using UnityEngine;

[System.Serializable]
public class ButtonScores : MonoBehaviour {
    
	public GUISkin mainSkin;
    public Texture btnTexture;
    public float positionX=200;
    public float positionY=200;
    public float sizeX=400;
    public float sizeY=200;
    
    public  void OnGUI () {
        GUI.skin = mainSkin;
        if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY),btnTexture)){
            audio.Play();
            Application.LoadLevel("MenuSelect");
        }
    }
    
    
	
}
