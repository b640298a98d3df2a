/*
 * Spawns traffic from a lane point held a fixed distance ahead of the player. Restart02 may spawn
 * a vehicle and then starts Restart01, which waits, lowers the shared Controller.vehicles count
 * and calls Restart02 again, so the two loop endlessly from Start.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]

public class EmitterLane : MonoBehaviour {

	public Transform player;

	public GameObject[] vehicles;

	public int distanceAhead;

	private float interval;

	private float interval01;

	private float interval02;

	private float interval03;

	public EmitterLane ()
	{
		distanceAhead = 18;
		interval = 2;
		interval01 = 2;
		interval02 = 1.7f;
		interval03 = 1.4f;
	}

	public virtual void Start ()
	{
		player = GameObject.Find ( "Player" ).transform;
		Restart02 ();
	}

	public virtual void Update ()
	{
		float aheadZ = player.transform.position.z + distanceAhead;
		Vector3 position = transform.position;
		transform.position = new Vector3( position.x, position.y, aheadZ );
	}

	public virtual IEnumerator Restart01 ()
	{
		// Below 50 waits 2 s, above 51 and below 70 waits 1.7 s, from 71 waits 1.4 s; e.g. 60
		// gives 1.7. Values from 50 to 51 or 70 to 71 keep the previous interval.
		if ( !( PlayerCar.speedShow >= 50 ) ) interval = interval01;
		if ( !( PlayerCar.speedShow <= 51 ) && !( PlayerCar.speedShow >= 70 ) ) interval = interval02;
		if ( !( PlayerCar.speedShow < 71 ) ) interval = interval03;
		yield return new WaitForSeconds ( interval );
		if ( Controller.vehicles > 1 ) Controller.vehicles += -1;
		Restart02 ();
	}

	public virtual void Restart02 ()
	{
		// Range(0, 10) gives 0–9, so the <= 4 test passes half the time.
		if ( Controller.canPlay && !( PlayerCar.speedShow <= 50 ) && UnityEngine.Random.Range ( 0, 10 ) <= 4 && Controller.vehicles < 3 ) {
			Controller.vehicles += 1;
			// The index is 0–12, so vehicles needs at least 13 entries.
			GameObject vehicle = (GameObject) UnityEngine.Object.Instantiate( vehicles[UnityEngine.Random.Range ( 0, 13 )] );
			float laneX = transform.position.x;
			Vector3 position = vehicle.transform.position;
			vehicle.transform.position = new Vector3( laneX, position.y, position.z );
			float laneZ = transform.position.z;
			position = vehicle.transform.position;
			vehicle.transform.position = new Vector3( position.x, position.y, laneZ );
		}
		StartCoroutine ( Restart01 () );
	}
}
