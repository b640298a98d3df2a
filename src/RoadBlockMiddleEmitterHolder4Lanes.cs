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

	/// <summary>
	/// Every 0.1 s moves the holder to one of three lane x values. Range(1, 4) yields 1 to 3.
	/// </summary>
	public virtual IEnumerator Restart ()
	{
		int i = UnityEngine.Random.Range ( 1, 4 );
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
		if ( i == 3 ) {
			float laneX3 = position03;
			Vector3 v32 = transform.position;
			Vector3 lanePosition3 = v32 = new Vector3( laneX3, v32.y, v32.z );
			transform.position = lanePosition3;
		}
		yield return new WaitForSeconds ( 0.1f );
		// Calling Start restarts the loop by starting a fresh coroutine each cycle.
		Start ();
	}
}
