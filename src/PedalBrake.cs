using UnityEngine;

[System.Serializable]
public class PedalBrake : MonoBehaviour
{
	public	GameObject CameraPoint;
	public GameObject player;

	public 	virtual	void Start (){
		player = GameObject.Find("Player");
	}
	
	public	virtual	void Update ()
	{
		// brake is set by a press on the pedal. It is cleared only if the release also lands on
		// the pedal.
		if ((Input.GetMouseButtonDown(0) && (gameObject.GetComponent<GUITexture>() as GUITexture).HitTest(Input.mousePosition))) {
			(player.GetComponent<PlayerCar>() as PlayerCar).brake = true;
		}
		if ((Input.GetMouseButtonUp(0) && (gameObject.GetComponent<GUITexture>() as GUITexture).HitTest(Input.mousePosition))) {
			(player.GetComponent<PlayerCar>() as PlayerCar).brake = false;
		}
	}
	
	public	virtual	void Main (){
	}
}
