/*
 * Toggles music when its texture is clicked. A Controller.music value of 0 means on and 1 means
 * off. Each click flips the value, stops or plays the audio on the object named Controller, and
 * saves the value under the key Music.
 */
using UnityEngine;

[System.Serializable]
public class ButtonMusic : MonoBehaviour {

    public AudioClip music;
    
    public  void Update () {
	    if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) ){
            
            if(Controller.music == 0){
                Controller.music = 1;
                GameObject.Find("Controller").audio.Stop();
                PlayerPrefs.SetInt("Music",Controller.music);
                
            }
            else if (Controller.music == 1){
               Controller.music =0;
               GameObject.Find("Controller").audio.Play();
               PlayerPrefs.SetInt("Music",Controller.music);
            }
        }
	}
}
