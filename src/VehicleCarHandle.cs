/*
 * Component with an empty Update, so it does nothing per frame.
 */
using System;

using UnityEngine;

[Serializable]

public class VehicleCarHandle : MonoBehaviour {

	public VehicleCarHandle ()
	{
	}

	public virtual void Update ()
	{
	}
}
