/*
 * Shows the average frame rate in the attached GUIText, refreshed every updateInterval seconds;
 * Start disables the component if no GUIText is present.
 */
using UnityEngine;

[System.Serializable]
public class FPSshow : MonoBehaviour
{
	public float updateInterval;
	private float accum;
	private int frames;
	private float timeleft;
	
	public 	FPSshow (){
		updateInterval = 0.5f;
	}
	
	public	virtual	void Start (){
		if ((!GetComponent<GUIText>())) { 
			print (("FramesPerSecond needs a GUIText component!"));
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	public	virtual	void Update ()
	{
		timeleft -= Time.deltaTime;
		// Adding timeScale / deltaTime per frame and dividing by the frame count gives the mean,
		// so 30 frames of 1/60 s at timeScale 1 sum to 1800 and show 60.00.
		accum += (Time.timeScale / Time.deltaTime);
		++(frames);
		if ((timeleft <= 0)) { 
	 		// display two fractional digits (f2 format)
			 GetComponent<GUIText>().text = (("") + (accum / frames).ToString("f2"));
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
	
	public	virtual	void Main (){
	}
}
