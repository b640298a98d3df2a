/*
 * Every frame, sets Controller.time in seconds from Controller.level and shows it with an " s"
 * suffix. Levels outside 1 to 10 keep the previous value.
 */
using UnityEngine;

[System.Serializable]
public class LoadingTime : MonoBehaviour {

    public  void Update () {
        
        // From level 3 onward, levels share values in pairs: levels 3 and 4 give 100, and levels 9
        // and 10 give 130.
        if(Controller.level == 1 ) Controller.time = 90;
	    if(Controller.level == 2 ) Controller.time = 95;
        if(Controller.level == 3 ) Controller.time = 100;
        if(Controller.level == 4 ) Controller.time = 100;
        if(Controller.level == 5 ) Controller.time = 110;
        if(Controller.level == 6 ) Controller.time = 110;
        if(Controller.level == 7 ) Controller.time = 120;
        if(Controller.level == 8 ) Controller.time = 120;
        if(Controller.level == 9 ) Controller.time = 130;
        if(Controller.level == 10) Controller.time = 130;
        
        
        guiText.text = Controller.time.ToString()+" s";
        
	}
}
