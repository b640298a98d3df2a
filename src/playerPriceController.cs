/*
 * Every frame, sets this object's GUIText to a dollar price for the player number held in
 * Controller.player.
 */
using UnityEngine;

public class playerPriceController : MonoBehaviour {
        public GameObject locker;
	
        public void Update ()
        {
                // Player 1 shows a fixed 40000 instead of a Controller price field; numbers
                // outside 1 to 6 leave the text unchanged.
                if(Controller.player == 1){
                       guiText.text = "$ " + 40000; 
                }
                if(Controller.player == 2){
                       guiText.text = "$ " + Controller.item02Price; 
                }
                if(Controller.player == 3){
                       guiText.text = "$ " + Controller.item03Price; 
                }
                if(Controller.player == 4){
                       guiText.text = "$ " + Controller.item04Price; 
                }
                if(Controller.player == 5){
                       guiText.text = "$ " + Controller.item05Price; 
                }
                if(Controller.player == 6){
                       guiText.text = "$ " + Controller.item06Price; 
                }
        }
}
