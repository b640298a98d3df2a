using System;
using System.Collections;

using UnityEngine;

[Serializable]

public class UniversalEmitterHolder4Lanes : MonoBehaviour {

	public Transform player;

	public float position01;

	public float position02;

	public float position03;

	public float position04;

	public int DistanceAhead;

	public UniversalEmitterHolder4Lanes ()
	{
	}

	/// <summary>
	/// Finds the player on every cycle, because Restart calls back into Start.
	/// </summary>
	public virtual void Start ()
	{
		player = GameObject.Find ( "Player" ).transform;
		StartCoroutine ( Restart () );
	}

	/// <summary>
	/// Follows the player's z at DistanceAhead, while x is left to Restart.
	/// </summary>
	public virtual void Update ()
	{
		float aheadZ = player.transform.position.z + DistanceAhead;
		Vector3 v3 = transform.position;
		Vector3 newPosition = v3 = new Vector3( v3.x, v3.y, aheadZ );
		transform.position = newPosition;
	}

	/// <summary>
	/// Every 0.1 s picks one of four lane x values. Range(1, 5) yields 1 to 4.
	/// </summary>
	public virtual IEnumerator Restart ()
	{
		int i = UnityEngine.Random.Range ( 1, 5 );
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
		if ( i == 4 ) {
			float laneX4 = position04;
			Vector3 v33 = transform.position;
			Vector3 lanePosition4 = v33 = new Vector3( laneX4, v33.y, v33.z );
			transform.position = lanePosition4;
		}
		yield return new WaitForSeconds ( 0.1f );
		Start ();
	}
}
