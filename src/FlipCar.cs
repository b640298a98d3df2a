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
			Quaternion rotation = other.transform.rotation;
			other.transform.rotation = Quaternion.Euler(rotation.eulerAngles.x, 180, rotation.eulerAngles.z);
		}
	}
}
