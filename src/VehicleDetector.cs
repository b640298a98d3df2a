using System;

[Serializable]
public class VehicleDetector : UnityEngine.MonoBehaviour
{
	public void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "Vehicle")
		{
			// Only a vehicle with greater z than the parent counts; the parent then takes that
			// vehicle's current speed.
			if (other.transform.position.z > transform.parent.position.z)
			{
				(((Vehicles)transform.parent.GetComponent(typeof(Vehicles)))).speed = (((Vehicles)other.GetComponent(typeof(Vehicles)))).speed;
			}
		}
		// A road block stops the parent by setting its speed to zero.
		if (other.tag == "RoadBlock")
		{
			(((Vehicles)transform.parent.GetComponent(typeof(Vehicles)))).speed = 0;
		}
	}
}
