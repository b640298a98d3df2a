/*
 * Loading screen shown before a level starts. It may request an interstitial ad, then spawns the
 * level, time and target-score prefabs and waits three seconds. After that it hides the ad and
 * loads the scene that matches Controller.level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackGroundLoading : MonoBehaviour {
    public GameObject levelShow;
    public GameObject time;
    public GameObject minScore;
    
    public  IEnumerator Start () {
       // A Controller.ad value of 1 requests the ad before the wait, so it can load while this
       // screen is up.
       if( Controller.ad == 1) ChartboostAd.Instance().LoadInterstitialAd(null,true);
       
       
        Instantiate(levelShow);
        Instantiate(time);
        Instantiate (minScore);
        
         // The three-second pause keeps the spawned prefabs on screen before the scene change.
         yield return new WaitForSeconds (3);
     
                AppLovin.HideAd();
                
               // Only levels 1 to 10 map to scenes Level01 to Level10, so any other value leaves
               // this screen up after the wait.
               if( Controller.level==1)Application.LoadLevel("Level01");  
               if( Controller.level==2)Application.LoadLevel("Level02"); 
               if( Controller.level==3)Application.LoadLevel("Level03"); 
               if( Controller.level==4)Application.LoadLevel("Level04"); 
               if( Controller.level==5)Application.LoadLevel("Level05"); 
               if( Controller.level==6)Application.LoadLevel("Level06"); 
               if( Controller.level==7)Application.LoadLevel("Level07"); 
               if( Controller.level==8)Application.LoadLevel("Level08"); 
               if( Controller.level==9)Application.LoadLevel("Level09"); 
               if( Controller.level==10)Application.LoadLevel("Level10");
        
    }
    
}
