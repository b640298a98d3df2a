/*
 * Draws a bar whose width SizeX shows the fixer level while Controller.canPlay is true. Update
 * clamps SizeX to the range 1 to 72 every frame. Fix, reached by message from a collected fixer
 * object, plays the sound and refills the bar to 72.
 */
using UnityEngine;

[System.Serializable]
public class FixerController : MonoBehaviour {

	public int maxAcceleration=100;
    public GUIStyle mainSkin;
    public int positionX=1;
    public int positionY=0;
    public int SizeX=100;
    public int SizeY=-72;
    public bool crashed;
    
    public  void Start () {
       
        Controller.showButtons = true;
        GUI.depth = 0;
	}
	
	public  void Update () {
       
        // Keeps any value written into SizeX within 1 to 72. For example, 80 becomes 72 and 0
        // becomes 1, both within the frame.
        if(SizeX > 72) SizeX = 72;
        if(SizeX < 1 ) SizeX = 1;

        

	}
    
    public  void OnGUI () {
		if(Controller.canPlay){
        GUI.Box(new Rect(positionX,positionY,SizeX,SizeY),string.Empty, mainSkin);
        }
    }
    
    public  void Fix () {
        audio.Play();
        SizeX=72;
    }
    
    
	
}
