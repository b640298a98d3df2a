/*
 * Keeps this holder 30 units ahead of the Player in z and, every 0.1 seconds, moves its x to one
 * of six configured lane values chosen at random. Start finds the Player and launches Restart.
 * After its wait, Restart calls Start again, which looks the Player up again and starts a fresh
 * Restart coroutine, so the lane jump keeps repeating.
 */
using UnityEngine;
using System.Collections;

public class MoneyEmitterHolder : MonoBehaviour {
         public	Transform player;
         public float position01;
         public float position02;
         public float position03;
         public float position04;
         public float position05;
         public float position06;
         
	
	public void Start () {
		player = GameObject.Find("Player").transform;
		StartCoroutine(Restart());
	}
	
	public void Update () {
                	// Only z is overwritten here, so the x chosen by Restart is kept between
                	// frames.
                	transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z + 30);
	}

        public IEnumerator Restart () {
                // Random.Range with int arguments excludes the upper bound, so xRange is 1 to 6;
                // for example, 4 moves x to position04.
                int xRange = Random.Range(1, 7);
                if(xRange == 1) {
                	Vector3 position = transform.position;
                	position.x = position01;
  	                	transform.position = position;
                }
                if(xRange == 2) {
                	Vector3 position = transform.position;
                	position.x = position02;
  	                	transform.position = position;
                }
                if(xRange == 3) {
                	Vector3 position = transform.position;
                	position.x = position03;
  	                	transform.position = position;
                }
                if(xRange == 4) {
                	Vector3 position = transform.position;
                	position.x = position04;
  	                	transform.position = position;
                }
                if(xRange == 5) {
                	Vector3 position = transform.position;
                	position.x = position05;
  	                	transform.position = position;
                }
                if(xRange == 6) {
                	Vector3 position = transform.position;
                	position.x = position06;
  	                	transform.position = position;
                }
                yield return new WaitForSeconds(0.1f);
                Start();
        }
}
