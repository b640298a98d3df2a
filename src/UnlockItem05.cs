/*
 * Sets the shared Controller.item05 flag to 1 when this object starts.
 */
using System;

using UnityEngine;

[Serializable]

public class UnlockItem05 : MonoBehaviour {

	public UnlockItem05 ()
	{
	}

	public virtual void Start ()
	{
		Controller.item05 = 1;
	}
}
