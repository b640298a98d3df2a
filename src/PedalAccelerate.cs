/*
 * Holds PlayerCar.accelerate true while the mouse button is down over this GUITexture, sending
 * AccelerationStart to AccelerationScore when the hold begins and AccelerationEnd on release or
 * when the pointer leaves the pedal.
 */
using UnityEngine;

[System.Serializable]
public class PedalAccelerate : MonoBehaviour
{
	public	GameObject CameraPoint;
	public GameObject accelerationScore;

	public	virtual	void Start ()
	{
		accelerationScore = GameObject.Find ("AccelerationScore");
	}
	
	public	virtual	void Update ()
	{
		if ((Input.GetMouseButton(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))) {
			if (!(PlayerCar.accelerate)) {
				PlayerCar.accelerate = true;
				accelerationScore.SendMessage("AccelerationStart", SendMessageOptions.DontRequireReceiver);
			}
			// Returning here skips the release branch, so each press sends the end message once.
			return;
		}
		if (PlayerCar.accelerate) {
			PlayerCar.accelerate = false;
			accelerationScore.SendMessage("AccelerationEnd", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public	virtual	void Main (){
	}
}
