/*
 * Immediate-mode GUI button, drawn while Controller.showButtons is true, that steps the selected
 * Controller.player down by one.
 */
using UnityEngine;

[System.Serializable]
public class ButtonLeft : MonoBehaviour {
    
	public GUISkin mainSkin;
    public GameObject backGroundLoading;
    public Texture btnTexture;
    public float positionX=200;
    public float positionY=200;
    public float positionXOpen=672;
    public float positionYLocked=800;
    public float sizeX=400;
    public float sizeY=200;
    
    public  void OnGUI () {
		if(Controller.showButtons){
        GUI.skin = mainSkin;
        // The check after GUI.Button keeps player from going below 1. At player 1 the button still
        // draws, but a press has no effect.
        if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY),btnTexture) && Controller.player >1){
            Controller.player--;
            
            audio.Play();
        }
        }
    }
    
    
	
}
