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

	/// <summary>
	/// Every 0.1 s moves the holder to a random lane x. Range(1, 3) yields only 1 or 2.
	/// </summary>
	public virtual IEnumerator Restart ()
	{
		int i = UnityEngine.Random.Range ( 1, 3 );
		if ( i == 1 ) {
			float laneX1 = position01;
			Vector3 v3 = transform.position;
			Vector3 lanePosition1 = v3 = new Vector3( laneX1, v3.y, v3.z );
			transform.position = lanePosition1;
		}
		if ( i == 2 ) {
			float laneX2 = position02;
			Vector3 v31 = transform.position;
			Vector3 lanePosition2 = v31 = new Vector3( laneX2, v31.y, v31.z );
			transform.position = lanePosition2;
		}
		yield return new WaitForSeconds ( 0.1f );
		// Calling Start starts a new coroutine, so the loop repeats every 0.1 s until the object
		// is destroyed.
		Start ();
	}
}
