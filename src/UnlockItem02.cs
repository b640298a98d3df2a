/*
 * Sets the shared Controller.item02 flag to 1 when this object starts.
 */
using System;

using UnityEngine;

[Serializable]

public class UnlockItem02 : MonoBehaviour {

	public UnlockItem02 ()
	{
	}

	public virtual void Start ()
	{
		Controller.item02 = 1;
	}
}
