/*
 * Draws a horizontal GUI box whose width depends on the chosen car, read each frame from
 * Controller.player, and shows it only while Controller.showButtons is set.
 */
using UnityEngine;

[System.Serializable]
public class AccelerationStatus : MonoBehaviour
{
	public 	int maxAcceleration;
	public 	GUIStyle mainSkin;
	public 	int positionX;
	public 	int positionY;
	public 	int SizeX;
	public 	int SizeY;
	public Texture StatusBar;
	
	public 	AccelerationStatus (){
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
		// A Controller.player value outside 1 to 6 matches no branch, so SizeX keeps its previous
		// value, starting from the constructor's 100.
		if ((Controller.player == 1)) {
			SizeX = 78;
		}
		if ((Controller.player == 2)) {
			SizeX = 75;
		}
		if ((Controller.player == 3)) {
			SizeX = 80;
		}
		if ((Controller.player == 4)) {
			SizeX = 73;
		}
		if ((Controller.player == 5)) {
			SizeX = 88;
		}
		if ((Controller.player == 6)) {
			SizeX = 95;
		}
	}
	
	public	virtual	void OnGUI ()
	{
		if (Controller.showButtons) {
			// The drawn width is SizeX times 2.2, so car 5's 88 gives a box 193.6 pixels wide.
			GUI.Box(new Rect(positionX, positionY, SizeX * 2.2f, SizeY), "", mainSkin);
		}
	}
	
	public	virtual	void Main (){
	}
}
