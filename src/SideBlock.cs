/*
 * Side barrier that follows the player's z each frame; when the Player-tagged body hits it, it
 * sends that body SlowDown and sends AccelerationEnd to AccelerationScore.
 */
using UnityEngine;

[System.Serializable]
public class SideBlock : MonoBehaviour
{
	public GameObject accelerationScore;
	public GameObject player;

	public	virtual	void Start ()
	{
		accelerationScore = GameObject.Find ("AccelerationScore");
		player = GameObject.Find ("Player");
	}
	
	public	virtual	void Update ()
	{
		{
			Vector3 position = transform.position;
			
			// Only z tracks the player; x and y stay where the barrier was placed.
			position.z = player.transform.position.z;
			
			transform.position =  position;
		}
	}
	
	public	virtual	void OnCollisionEnter ( Collision  collision   ){
		if ((collision.transform.tag == "Player")) {
			collision.transform.SendMessage("SlowDown", SendMessageOptions.DontRequireReceiver);
			accelerationScore.SendMessage("AccelerationEnd", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public	virtual	void Main (){
	}
}
