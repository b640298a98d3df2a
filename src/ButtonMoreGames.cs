/*
 * Draws a GUI button that plays the attached sound and opens a developer page on the Google Play
 * store in the browser. Unlike ButtonHome, it ignores Controller.showButtons.
 */
using UnityEngine;

[System.Serializable]
public class ButtonMoreGames : MonoBehaviour {
    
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
            Application.OpenURL("https://play.google.com/store/apps/developer?id=torvofen+games");
        }
    }
}
