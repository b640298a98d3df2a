/*
 * Keeps this holder DistanceAhead units ahead of the player on z each frame while a coroutine
 * moves it every 0.1 s to one of three x positions chosen at random. Restart calls Start again,
 * which re-finds the player and starts a new Restart.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]

public class UniversalEmitterHolder3Lanes : MonoBehaviour {

	public Transform player;

	public float position01;

	public float position02;

	public float position03;

	public int DistanceAhead;

	public UniversalEmitterHolder3Lanes ()
	{
	}

	public virtual void Start ()
	{
		player = GameObject.Find ( "Player" ).transform;
		StartCoroutine ( Restart () );
	}

	public virtual void Update ()
	{
		// Only z follows the player; Restart sets x.
		float aheadZ = player.transform.position.z + DistanceAhead;
		Vector3 position = transform.position;
		transform.position = new Vector3( position.x, position.y, aheadZ );
	}

	public virtual IEnumerator Restart ()
	{
		// Range(1, 4) gives 1–3, one value per position field.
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
