using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns one of three roadblocks in the middle lane, DistanceAhead units in front of the player,
/// at random intervals.
/// </summary>
public class RoadBlockMiddleEmitter : MonoBehaviour {
         public	Transform player;
         public float position01;
         public GameObject[] roadblock;
         public float interval = 1f;
         public float intervalMin = 1f;
         public float intervalMax = 1f;
         public int DistanceAhead;
	
	public void Start () {
		player = GameObject.Find("Player").transform;
		// Spawning starts as soon as the scene loads and, unlike the side emitter, does not wait
		// for Controller.canPlay.
		Restart02();
	}
	
	public void Update () {
                transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z + DistanceAhead);
	}

        public IEnumerator Restart01 () {
               // For floats both bounds are included; with the default min and max of 1, blocks
               // appear every second.
               interval = Random.Range(intervalMin, intervalMax);
               yield return new WaitForSeconds(interval);
               Restart02();
        }

        public void Restart02 () {
            //Take Game Object from array then set as gameObjectClone, hold clone in variable called gameObjectClone, then when move forward at the location it appears as, show clone at currently assigned position.  
			GameObject gameObjectClone;
			// Only indices 0 to 2 are used, so the roadblock array needs at least 3 entries.
			gameObjectClone = (GameObject)Instantiate(roadblock[Random.Range(0, 3)]);

			//Set game object clone position to a position so that the clone holds the position the parent object holds (use for positioning only) except hold the transform (physical objects position which allows movement as a real object)
			gameObjectClone.transform.position = new Vector3(transform.position.x,
			                                                 gameObjectClone.transform.position.y,
			                                                 transform.position.z);
			RaycastHit hit;
			
		// On a hit of the upward ray within 1000 units, the block is placed at that height;
		// otherwise it keeps its prefab height.
		if (Physics.Raycast (transform.position, Vector3.up, out hit, 1000)){
			//allow clone to move up and down until shows at correct height
			gameObjectClone.transform.position = new Vector3(transform.position.x,
			                                                 hit.point.y,
			                                                 transform.position.z);

		}
	        // Restart01 and Restart02 call each other, so spawning runs for the life of this
	        // object.
	        StartCoroutine(Restart01());
        }
}    
