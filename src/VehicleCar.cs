/*
 * Drives a traffic car at a capped speed: each frame it takes mph from the velocity magnitude,
 * gives EngineTorque while under maxMph and not braking, and brakes at 700 when at or over the
 * cap, or when brake is set and speed is 2 or more.
 */
using UnityEngine;

[System.Serializable]
public class VehicleCar : MonoBehaviour
{
	public	WheelCollider FrontLeftWheel;
	public	WheelCollider FrontRightWheel;
	public 	bool brake;
	public	float EngineTorque;
	public	float mph;
	public	float maxMph;
	
	public	VehicleCar (){
		EngineTorque = 2000;
		maxMph = 20;
	}
	
	public	virtual	void Start ()
	{
		this.rigidbody.centerOfMass = this.rigidbody.centerOfMass + new Vector3(0, 0, 0);
	}
	
	public	virtual	void Update ()
	{
		mph = this.rigidbody.velocity.magnitude;
		FrontLeftWheel.motorTorque = 0;
		FrontRightWheel.motorTorque = 0;
		if ((!(mph > maxMph) && !(brake))) {
			FrontLeftWheel.motorTorque = EngineTorque;
			FrontRightWheel.motorTorque = EngineTorque;
		}
		// At exactly maxMph the block above applies torque and this one removes it again.
		if ((mph >= maxMph)) {
			FrontLeftWheel.motorTorque = 0;
			FrontRightWheel.motorTorque = 0;
			FrontLeftWheel.brakeTorque = 700;
			FrontRightWheel.brakeTorque = 700;
		}
		// When braking below 2 neither branch runs, so the previous brake torque stays applied.
		if ((brake && !(mph < 2))) {
			FrontLeftWheel.brakeTorque = 700;
			FrontRightWheel.brakeTorque = 700;
		} else if ((!(mph > maxMph) && !(brake))) {
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
		}
	}
	
	public	virtual	void Main (){
	}
}
