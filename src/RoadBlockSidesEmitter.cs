using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns side roadblocks 60 units ahead of the player, with a delay that depends on the player's
/// speed.
/// </summary>
public class RoadBlockSidesEmitter : MonoBehaviour {
        public Transform player;
        public GameObject[] roadblock;
         public float interval;
	public int intervalRange01;
	public int intervalRange02;
	public int intervalRange03;
	
	public RoadBlockSidesEmitter()
	{
		interval = 2f;
	}
	
	
	public void Start () {
                player = GameObject.Find("Player").transform;
		Restart02();
	}
	
	public void Update () {
                transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z + 60);
	}

        /// <summary>
        /// Speed ranges: under 31 uses range 1, over 31 and under 50 uses range 2, and 50 or more
        /// uses range 3. A speed of exactly 31 matches none of them and keeps the previous
        /// interval.
        /// </summary>
        public IEnumerator Restart01 () {
                //Lapse time between spawn of road block
                if(PlayerCar.speedShow < 31){
                          interval = intervalRange01;
                }
                if(PlayerCar.speedShow > 31 && PlayerCar.speedShow < 50) {
                          interval = intervalRange02;
                }
                if(PlayerCar.speedShow >= 50) {
                          interval = intervalRange03;
                }


               yield return new WaitForSeconds(interval);
               Restart02();
        }

        public void Restart02 () {
           //only spawn when playing and speed is above 29.5
           if(Controller.canPlay){
           if(PlayerCar.speedShow > 29.5f) {
           
           // Values 0 to 4 out of 0 to 9 pass, giving a 50% chance of a block each time.
           if(Random.Range(0, 10) <= 4) {


            //Take Game Object from array then set as gameObjectClone, hold clone in variable called gameObjectClone, then when move forward at the location it appears as, show clone at currently assigned position.  
			GameObject gameObjectClone;
			// Only indices 0 and 1 are used.
			gameObjectClone = (GameObject)Instantiate(roadblock[Random.Range(0, 2)]);

			//Set game object clone position to a position so that the clone holds the position the parent object holds (use for positioning only) except hold the transform (physical objects position which allows movement as a real object)
			gameObjectClone.transform.position = new Vector3(transform.position.x,
			                                                 gameObjectClone.transform.position.y,
			                                                 transform.position.z);
			RaycastHit hit;
			
		if (Physics.Raycast (transform.position, Vector3.up, out hit, 1000)){
			//allow clone to move up and down until shows at correct height
			gameObjectClone.transform.position = new Vector3(transform.position.x,
			                                                 hit.point.y,
			                                                 transform.position.z);
		}
                
           }
               }
           }
	   StartCoroutine(Restart01());       
        }
}
