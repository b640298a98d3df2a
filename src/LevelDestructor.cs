/*
 * When the player leaves this trigger, waits one second, then destroys the parent object.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]

public class LevelDestructor : MonoBehaviour {

	public LevelDestructor ()
	{
	}

	public virtual IEnumerator OnTriggerExit ( Collider other  )
	{
		if ( (other.tag) == "Player" ) {
			yield return new WaitForSeconds ( 1 );
			UnityEngine.Object.Destroy ( (transform.parent).gameObject );
		}
	}
}
