/*
 * Holds layout values and textures for a pause menu button and a continue button, and finds the
 * Camera object as the sound listener at start; it has no drawing or update logic.
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour
{
	public 	GUISkin mainSkin;
	public Texture buttonMenuTexture;

	public Texture buttonContinueTexture;
	public 	float positionXMenu;
	public 	float positionYMenu;
	public 	float sizeXMenu;
	public 	float sizeYMenu;
	
	public 	float positionXContinue;
	public 	float positionYContinue;
	public 	float sizeXContinue;
	public 	float sizeYContinue;
	public Texture PausedTexture;
	public GameObject soundListener;
	
	
	/// <summary>
	/// Both buttons default to the same 400 by 200 rectangle at (200, 200), so they overlap unless
	/// the Inspector sets other values.
	/// </summary>
	public	Pause (){
		positionXMenu = 200;
		positionYMenu = 200;
		sizeXMenu = 400;
		sizeYMenu = 200;
		
		positionXContinue = 200;
		positionYContinue = 200;
		sizeXContinue = 400;
		sizeYContinue = 200;
	}
	
	public	virtual	void Start (){
		soundListener = GameObject.Find("Camera");
	}
	
	public	virtual	void Main (){
	}
}
