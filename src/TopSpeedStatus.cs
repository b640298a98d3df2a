/*
 * Draws a horizontal GUI box whose width depends on the chosen car, read each frame from
 * Controller.player, and shows it only while Controller.showButtons is set.
 */
using UnityEngine;

[System.Serializable]
public class TopSpeedStatus : MonoBehaviour
{
	public	int maxAcceleration;
	public 	GUIStyle mainSkin;
	public 	int positionX;
	public 	int positionY;
	public 	int SizeX;
	public 	int SizeY;
	public Texture StatusBar;
	
	public 	TopSpeedStatus (){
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
		if ((Controller.player == 1)) {
			SizeX = 72;
		}
		if ((Controller.player == 2)) {
			SizeX = 75;
		}
		if ((Controller.player == 3)) {
			SizeX = 71;
		}
		if ((Controller.player == 4)) {
			SizeX = 89;
		}
		if ((Controller.player == 5)) {
			SizeX = 94;
		}
		if ((Controller.player == 6)) {
			// Car 6 gets the full 100, drawn 220 pixels wide, while car 3's 71 draws 156.2.
			SizeX = 100;
		}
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
