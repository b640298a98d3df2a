/*
 * Every frame, matches this object's z to the Player object's z, keeping its own x and y.
 */
using UnityEngine;

public class Blocks : MonoBehaviour {
         public Transform player;

	public void Start () {
                player = GameObject.Find("Player").transform;
	}
	
	public void Update () {
                transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z);
	}


}
