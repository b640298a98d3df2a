using UnityEngine;

public class MenuSelectPlayerArrowRight : MonoBehaviour
{
         //Change the player variable held in Controller.cs when this is clicked
         public void Update ()
         {
            // A click is taken on mouse release over this GUITexture, keeping the selected player
            // at 6 or below.
            if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
			   if (Controller.player < 6)
			      Controller.player++;
         }
}
