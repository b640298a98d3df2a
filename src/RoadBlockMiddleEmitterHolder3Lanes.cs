/*
 * Every 0.1 s moves this object on x to one of two set positions chosen at random. Restart calls
 * Start, which starts a fresh Restart, so the loop runs for the object's lifetime.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]

public class RoadBlockMiddleEmitterHolder3Lanes : MonoBehaviour {

	public Transform player;

	public float position01;

	public float position02;

	public int DistanceAhead;

	public RoadBlockMiddleEmitterHolder3Lanes ()
	{
	}

	public virtual void Start ()
	{
		StartCoroutine ( Restart () );
	}

	public virtual IEnumerator Restart ()
	{
		// Range(1, 3) yields only 1 or 2.
		int i = UnityEngine.Random.Range ( 1, 3 );
		if ( i == 1 ) {
			Vector3 position = transform.position;
			transform.position = new Vector3( position01, position.y, position.z );
		}
		if ( i == 2 ) {
			Vector3 position = transform.position;
			transform.position = new Vector3( position02, position.y, position.z );
		}
		yield return new WaitForSeconds ( 0.1f );
		Start ();
	}
}
