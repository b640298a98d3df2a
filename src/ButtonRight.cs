using UnityEngine;

/// <summary>
/// Arrow button that steps Controller.player up by one.
/// </summary>
public class ButtonRight : MonoBehaviour
{
	public GUISkin mainSkin;
	public GameObject backGroundLoading;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float positionXOpen = 672;
	public float positionYLocked = 800;
	public float sizeX = 400;
	public float sizeY = 200;
	
	//Display btn when showButtons on inisde bool statement
	public void OnGUI ()
	{
		if (Controller.showButtons == true)
		{
			GUI.skin = mainSkin;
		    //Set btn position size image etc.. when clicked on do player++ and play sound.
			if (GUI.Button(new Rect(positionX, positionY, sizeX, sizeY), btnTexture))
			{
								//if player less than 6 then do player++ (player + 1)
								if(Controller.player < 6){
										// The cap of 6 matches the six item flags and prices the
										// other menu scripts read; the sound plays only when the
										// value changes.
										Controller.player++;
										audio.Play();
								}
			}
		}
	}
}
