/*
 * Sets the shared Controller.item06 flag to 1 when this object starts.
 */
using System;

using UnityEngine;

[Serializable]

public class UnlockItem06 : MonoBehaviour {

	public UnlockItem06 ()
	{
	}

	public virtual void Start ()
	{
		Controller.item06 = 1;
	}
}
