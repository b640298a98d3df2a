using UnityEngine;
using System.Collections;

public class MoneyEmitter : MonoBehaviour {
	public GameObject[] money;
	private float interval;
	
	
	
	/// <summary>
	/// Default delay, which Start overwrites before it is used.
	/// </summary>
	public MoneyEmitter()
	{
		interval = 4f;
	}

	public IEnumerator Start ()
	{
		// Waits a random 2 to 4 seconds before each spawn; Start and Emitter call each other, so
		// spawning repeats forever.
		interval = Random.Range(2f, 4f);
		yield return new WaitForSeconds(interval);
		Emitter();
	}

	public void Emitter ()
	{
		//Take Game Object from array then set as gameObjectClone, hold clone in variable called gameObjectClone, then when move forward at the location it appears as, show clone at currently assigned position.  
			GameObject gameObjectClone;
			// The upper bound of Random.Range for ints is exclusive, so only indices 0 to 3 are
			// used and the money array needs at least 4 entries.
			gameObjectClone = (GameObject)Instantiate(money[Random.Range(0, 4)]);

			//Set game object clone position to a position so that the clone holds the position the parent object holds (use for positioning only) except hold the transform (physical objects position which allows movement as a real object)
			gameObjectClone.transform.position = new Vector3(transform.position.x,
			                                                 gameObjectClone.transform.position.y,
			                                                 transform.position.z);
			RaycastHit hit;
			
		// Casts upward up to 1000 units; on a hit, the clone's height is set to the hit point,
		// otherwise it keeps its prefab height.
		if (Physics.Raycast (transform.position, Vector3.up, out hit, 1000)){
			//allow clone to move up and down until shows at correct height
			gameObjectClone.transform.position = new Vector3(transform.position.x,
			                                                 hit.point.y,
			                                                 transform.position.z);
		}
		StartCoroutine(Start());
	}
}
