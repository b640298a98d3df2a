/*
 * At start, mirrors the object on x half the time, setting x scale to -1 or 1.
 */
using System;

using UnityEngine;

[Serializable]

public class LevelFlip : MonoBehaviour {

	public LevelFlip ()
	{
	}

	public virtual void Start ()
	{
		// Range(0, 10) gives 0–9; values 0–4 mirror the object.
		if ( UnityEngine.Random.Range ( 0, 10 ) <= 4 ) {
			Vector3 scale = transform.localScale;
			transform.localScale = new Vector3( -1, scale.y, scale.z );
		}
		else {
			Vector3 scale = transform.localScale;
			transform.localScale = new Vector3( 1, scale.y, scale.z );
		}
	}
}
