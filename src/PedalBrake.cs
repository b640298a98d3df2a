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
		// brake is set by a press on the pedal and cleared by the release, wherever it lands.
		if ((Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))) {
			player.GetComponent<PlayerCar>().brake = true;
		}
		if (Input.GetMouseButtonUp(0)) {
			player.GetComponent<PlayerCar>().brake = false;
		}
	}
	
	public	virtual	void Main (){
	}
}
