using UnityEngine;

public class MenuSelectPlayerArrowLeft : MonoBehaviour
{
         //Change the player variable held in Controller.cs when this is clicked
         public void Update ()
         {
            // A click is taken on mouse release over this GUITexture, keeping the selected player
            // at 1 or above.
            if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
			   if (Controller.player > 1)
			      Controller.player--;
         }
}
