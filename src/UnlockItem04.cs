/*
 * Sets the shared Controller.item04 flag to 1 when this object starts.
 */
using System;

using UnityEngine;

[Serializable]

public class UnlockItem04 : MonoBehaviour {

	public UnlockItem04 ()
	{
	}

	public virtual void Start ()
	{
		Controller.item04 = 1;
	}
}
