/*
 * Drives a spawned vehicle along its own forward axis at a random speed, with a small random
 * sideways offset at start, and destroys it once it leaves a window around the player.
 */
using System;

using UnityEngine;

[Serializable]

public class Vehicles : MonoBehaviour {

	public Transform player;

	public float speed;

	public Vehicles ()
	{
		speed = 2;
	}

	public virtual void Start ()
	{
		gameObject.name = "Vehicle";
		// Integer Range(2, 5) gives 2, 3 or 4, replacing the constructor default of 2.
		speed = UnityEngine.Random.Range ( 2, 5 );
		player = GameObject.Find ( "Player" ).transform;
		// Range(1, 4) yields 1, 2 or 3: 2 shifts the car 0.06 to the left, 3 to the right.
		int i = UnityEngine.Random.Range ( 1, 4 );
		if ( i == 2 ) {
			float leftX = transform.position.x - 0.06f;
			Vector3 position = transform.position;
			transform.position = new Vector3( leftX, position.y, position.z );
		}
		else {
			if ( i == 3 ) {
				float rightX = transform.position.x + 0.06f;
				Vector3 position = transform.position;
				transform.position = new Vector3( rightX, position.y, position.z );
			}
		}
	}

	public virtual void Update ()
	{
		// Translate works in local space, so a vehicle turned 180 degrees drives the other way.
		transform.Translate ( new Vector3( 0, 0, speed * Time.deltaTime ) );
		// With the player at z 50, the vehicle is removed at z 49 or below, or at z 70 or above.
		if ( !( transform.position.z > player.transform.position.z - 1 ) ) UnityEngine.Object.Destroy ( gameObject );
		if ( !( transform.position.z < player.transform.position.z + 20 ) ) UnityEngine.Object.Destroy ( gameObject );
	}
}
