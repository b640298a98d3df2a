/*
 * Every frame, sets Controller.minScore from Controller.level using a fixed table and shows it as
 * text. Levels outside 1 to 10 keep the previous value.
 */
using UnityEngine;

[System.Serializable]
public class LoadingMinScore : MonoBehaviour {

	
    public  void Update () {
        
        // The value rises by 2000 per level except between levels 6 and 7 and between 9 and 10,
        // where it rises by 4000; for example, level 7 gives 18000.
        if(Controller.level == 1 ) Controller.minScore = 4000;
	    if(Controller.level == 2 ) Controller.minScore = 6000;
        if(Controller.level == 3 ) Controller.minScore = 8000;
        if(Controller.level == 4 ) Controller.minScore = 10000;
        if(Controller.level == 5 ) Controller.minScore = 12000;
        if(Controller.level == 6 ) Controller.minScore = 14000;
        if(Controller.level == 7 ) Controller.minScore = 18000;
        if(Controller.level == 8 ) Controller.minScore = 20000;
        if(Controller.level == 9 ) Controller.minScore = 22000;
        if(Controller.level == 10) Controller.minScore = 26000;
        
        guiText.text = Controller.minScore.ToString();
        
	}
}
