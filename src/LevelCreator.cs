/*
 * Extends the road: when the player enters this trigger, a new level01 copy is placed 86 units
 * past the z that Start recorded in Controller.levelPosition. The trigger object is then
 * destroyed, so it fires only once.
 */
using System;

using UnityEngine;

[Serializable]

public class LevelCreator : MonoBehaviour {

	public GameObject level01;
	public GameObject level02;

	public Transform player;

	public LevelCreator ()
	{
	}

	public virtual void Start ()
	{
		player = GameObject.Find ( "Player" ).transform;
		Controller.levelPosition = (int) transform.position.z;
	}

	public virtual void OnTriggerEnter ( Collider other  )
	{
		if ( other.transform.tag == "Player" ) {
			GameObject newLevel = (GameObject) UnityEngine.Object.Instantiate( level01 );
			int newZ = Controller.levelPosition + 86;
			Vector3 position = newLevel.transform.position;
			newLevel.transform.position = new Vector3( position.x, position.y, newZ );
			UnityEngine.Object.Destroy ( gameObject );
		}
	}
}
