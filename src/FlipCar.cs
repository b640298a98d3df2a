using System;

using UnityEngine;

[Serializable]

public class FlipCar : MonoBehaviour {

	public FlipCar ()
	{
	}

	/// <summary>
	/// Turns any vehicle that enters this trigger round, to 180 degrees about y.
	/// </summary>
	public virtual void OnTriggerEnter ( Collider other  )
	{
		if ( (other.transform.tag) == "Vehicle" ) {
			int turnedY = 180;
			Quaternion q4 = other.transform.rotation;
			Quaternion turnedRotation = q4 = Quaternion.Euler(q4.eulerAngles.x, (float) turnedY, q4.eulerAngles.z);
			other.transform.rotation = turnedRotation;
		}
	}
}
