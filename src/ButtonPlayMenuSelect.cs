using UnityEngine;

/// <summary>
/// Menu button that loads the "MenuLoading" level; its x position swaps between an open and a
/// locked spot for the selected car.
/// </summary>
public class ButtonPlayMenuSelect : MonoBehaviour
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
	
    //Set show buttons to true: this button is for select menu gui
    public void Start ()
    {
        // Every other menu button's OnGUI draws only while this flag is true, so this Start is
        // what makes them appear.
        Controller.showButtons = true;
    }
	//Display btn when showButtons on inisde bool statement
	public void OnGUI ()
	{
		if (Controller.showButtons == true)
		{
			GUI.skin = mainSkin;
		    //Set btn position size image etc.. when clicked on do play sound and load next level.
			if (GUI.Button(new Rect(positionX, positionY, sizeX, sizeY), btnTexture))
			{
				audio.Play();
				Application.LoadLevel("MenuLoading");
			}
		}
	}

	/// <summary>
	/// Each frame sets the x position from the unlock flag of the current Controller.player (1 to
	/// 6); any other flag value leaves the previous position in place.
	/// </summary>
	public void Update ()
	{
		//set positions to "OPEN" and "LOCKED" depending on Controller.player is on, and if item unlocked or locked, only available to 6 players, but constructed to easily make unlimited number of players.
		if(Controller.player == 1){
			if (Controller.item01 == 0){
				// The locked x position comes from positionYLocked, which by default is 800
				// against 672 for open.
				positionX = positionYLocked;
			}
			if (Controller.item01 == 1){
				positionX = positionXOpen;
			}
		}
		if(Controller.player == 2){
			if (Controller.item02 == 0){
				positionX = positionYLocked;
			}
			if (Controller.item02 == 1){
				positionX = positionXOpen;
			}
		}
		if(Controller.player == 3){
			if (Controller.item03 == 0){
				positionX = positionYLocked;
			}
			if (Controller.item03 == 1){
				positionX = positionXOpen;
			}
		}
		if(Controller.player == 4){
			if (Controller.item04 == 0){
				positionX = positionYLocked;
			}
			if (Controller.item04 == 1){
				positionX = positionXOpen;
			}
		}
		if(Controller.player == 5){
			if (Controller.item05 == 0){
				positionX = positionYLocked;
			}
			if (Controller.item05 == 1){
				positionX = positionXOpen;
			}
		}
		if(Controller.player == 6){
			if (Controller.item06 == 0){
				positionX = positionYLocked;
			}
			if (Controller.item06 == 1){
				positionX = positionXOpen;
			}
		}
	}
}
