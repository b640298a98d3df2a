/*
 * Draws a GUI box at a fixed position, SizeX times 2.2 wide, only while Controller.showButtons is
 * set; unlike the other status bars, SizeX is not changed per car, so the default 100 gives 220
 * pixels.
 */
using UnityEngine;

[System.Serializable]
public class CarStatus : MonoBehaviour
{
	public 	int maxAcceleration;
	public 	GUIStyle mainSkin;
	public 	int positionX;
	public 	int positionY;
	public 	int SizeX;
	public 	int SizeY;
	public Texture StatusBar;
	
	public 	CarStatus (){
		maxAcceleration = 100;
		positionX = 1;
		SizeX = 100;
		SizeY = 16;
	}
	
	public	virtual	void Start (){
		GUI.depth = 0;
	}
	
	public	virtual	void Update ()
	{
	}
	
	public	virtual	void OnGUI ()
	{
		if (Controller.showButtons) {
			GUI.Box(new Rect(positionX, positionY, SizeX * 2.2f, SizeY), "", mainSkin);
		}
	}
	
	public	virtual	void Main (){
	}
}
