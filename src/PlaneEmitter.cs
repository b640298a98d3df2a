/*
 * Spawns roadblocks ahead of the player: the emitter rides 60 units ahead on z, and Restart02 and
 * the Restart01 coroutine call each other, giving one spawn attempt every two to four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlaneEmitter : MonoBehaviour
{
	
	public Transform player;
	public GameObject[] roadblock;

	public 	float interval;
	public 	float interval01;
	public 	float interval02;
	
	
	public	PlaneEmitter (){
		interval = 2;
		interval01 = 2;
		interval02 = 4;
	}
	
	public	virtual	void Start ()
	{
		player = GameObject.Find("Player").transform;
		Restart02();
	}
	
	public	virtual	void Update ()
	{
		{
			Vector3 position = transform.position;
			
			position.z = player.transform.position.z + 60;
			
			transform.position =  position;
		}
	}
	
	public	virtual	IEnumerator Restart01 (){
	    yield return new WaitForSeconds(Random.Range(interval01, interval02));
		Restart02();
	}
	
	public	virtual	void Restart02 ()
	{
		// A spawn needs speedShow above 29.5 and an integer roll from 0 to 9 of 8 or less, which
		// passes 9 times in 10.
		if ((PlayerCar.speedShow > 29.5f && Random.Range(0, 10) <= 8)) {
			
			// The integer Random.Range excludes its upper bound, so only entries 0 to 2 are picked
			// and roadblock needs at least three.
			GameObject clone = (GameObject) Object.Instantiate(roadblock[Random.Range(0, 3)]);
			{
				Vector3 position = clone.transform.position;
				
				position.x = transform.position.x;
				
				clone.transform.position =  position;
			}
			{
				Vector3 position = clone.transform.position;
				
				position.z = transform.position.z;
				
				clone.transform.position =  position;
			}
			
		}
		// Runs whether or not a clone was made, which keeps the cycle going.
		StartCoroutine(Restart01());
	}
	
	public	virtual	void Main (){
	}
}
