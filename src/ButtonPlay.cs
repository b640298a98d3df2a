/*
 * On start it shows an ad, and on each GUI pass it draws a button that plays the attached sound
 * and loads the MenuSelect scene. It ignores Controller.showButtons.
 */
using UnityEngine;

[System.Serializable]
public class ButtonPlay : MonoBehaviour {
    
    public GUISkin mainSkin;
    public Texture btnTexture;
    public float positionX=200;
    public float positionY=200;
    public float sizeX=400;
    public float sizeY=200;

	public  void Start () {
	    AppLovin.ShowAd(-10000,-50000);
    }
    
       public  void OnGUI () {
        GUI.skin = mainSkin;
        // GUI.Button returns true on the call that registers the click, so the scene load happens
        // once per press.
        if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY),btnTexture)){
            audio.Play();
            Application.LoadLevel("MenuSelect");
        }
    }
}
