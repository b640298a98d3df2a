using System;

using UnityEngine;

[Serializable]

public class FlipCar : MonoBehaviour {

	public FlipCar ()
	{
	}

	/// <summary>
	/// Turns any vehicle that enters this trigger by writing 180 directly into the y field of the
	/// quaternion.
	/// </summary>
	public virtual void OnTriggerEnter ( Collider other  )
	{
		if ( (other.transform.tag) == "Vehicle" ) {
			int turnedY = 180;
			Quaternion q4 = other.transform.rotation;
			Quaternion turnedRotation = q4 = new Quaternion(q4.x, (float) turnedY, q4.z, q4.w);
			other.transform.rotation = turnedRotation;
		}
	}
}
