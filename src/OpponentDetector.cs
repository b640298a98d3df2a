/*
 * Trigger that steers opponent cars through static OpponentCar fields: a Cars-tagged collider
 * entering sets a turn direction from its x position, and leaving clears the turn.
 */
using UnityEngine;

[System.Serializable]
public class OpponentDetector : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public Transform opponent01;

	public	virtual	void Start ()
	{
		opponent01 = GameObject.Find("Opponent01").transform;
	}
	
	public	virtual	void OnTriggerEnter ( Collider  other   ){
		if ((other.tag == "Cars")) {
			// For x between 0.54 and 0.66 neither branch runs, so turnSpeed keeps its previous
			// value while isTurning still becomes true.
			if ((other.transform.position.x >= 0.66f)) {
				OpponentCar.turnSpeed = -1;
			}
			if ((other.transform.position.x <= 0.54f)) {
				OpponentCar.turnSpeed = 1;
			}
			OpponentCar.isTurning = true;
		}
	}
	
	public	virtual	void OnTriggerExit ( Collider  other   ){
		if ((other.tag == "Cars")) {
			OpponentCar.turnSpeed = 0;
			OpponentCar.isTurning = false;
		}
	}
	
	public	virtual	void Main (){
	}
}
