/*
 * Plays the attached skid sound while the tilt-derived targetRot is 5 or more from zero and
 * PlayerCar.speedShow is at least 40, and stops it when tilt returns near zero or speed drops.
 */
using UnityEngine;

[System.Serializable]
public class SkidController : MonoBehaviour
{
	public float zRot;
	public	float zRot2;
	public AudioClip skid;
	[System.NonSerialized]
	public static	float targetRot;

	public	SkidController (){
	}
	
	public	virtual	void Start (){
	}
	
	public	virtual	void Update ()
	{
		if ((Controller.canPlay && PlayerCar.speedShow >= 40)) {
			// targetRot is static and refreshed only here, so below speed 40 it keeps its last
			// value; the speed check further down stops the sound in that case.
			targetRot = Input.acceleration.y * 40.0f;
			if ((targetRot >= 5 && !(audio.isPlaying))) {
				audio.Play();
			}
			if ((targetRot <= -5 && !(audio.isPlaying))) {
				audio.Play();
			}
		}
		// The tilt band of -4.9 to 4.9 stops the sound.
		if ((targetRot >= -4.9f && targetRot <= 4.9f)) {
			audio.Stop();
		}
		if ((PlayerCar.speedShow < 40)) {
			audio.Stop();
		}
	}
	
	public	virtual	void Main (){
	}
}
