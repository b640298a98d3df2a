/*
 * Every 0.1 s moves this object on x to one of three set positions chosen at random. Restart calls
 * Start, which starts a fresh Restart, so the loop runs for the object's lifetime.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]

public class RoadBlockMiddleEmitterHolder4Lanes : MonoBehaviour {

	public Transform player;

	public float position01;

	public float position02;

	public float position03;

	public int DistanceAhead;

	public RoadBlockMiddleEmitterHolder4Lanes ()
	{
	}

	public virtual void Start ()
	{
		StartCoroutine ( Restart () );
	}

	public virtual IEnumerator Restart ()
	{
		// Range(1, 4) yields 1, 2 or 3, each picking the matching position field.
		int i = UnityEngine.Random.Range ( 1, 4 );
		if ( i == 1 ) {
			Vector3 position = transform.position;
			transform.position = new Vector3( position01, position.y, position.z );
		}
		if ( i == 2 ) {
			Vector3 position = transform.position;
			transform.position = new Vector3( position02, position.y, position.z );
		}
		if ( i == 3 ) {
			Vector3 position = transform.position;
			transform.position = new Vector3( position03, position.y, position.z );
		}
		yield return new WaitForSeconds ( 0.1f );
		Start ();
	}
}
