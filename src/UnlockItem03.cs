/*
 * Sets the shared Controller.item03 flag to 1 when this object starts.
 */
using System;

using UnityEngine;

[Serializable]

public class UnlockItem03 : MonoBehaviour {

	public UnlockItem03 ()
	{
	}

	public virtual void Start ()
	{
		Controller.item03 = 1;
	}
}
