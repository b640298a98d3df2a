/*
 * Pushes the player back 0.05 on x in each frame it lies outside limitLeft or limitRight; the step
 * is per frame, so the push speed depends on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class SideLimiter : MonoBehaviour
{
	public GameObject player;
	/// <summary>
	/// Both limits default to 0 unless set in the Inspector.
	/// </summary>
	public 	float limitLeft;
	public 	float limitRight;
	
	public 	virtual	void Start (){
		player = GameObject.Find("Player");
	}
	
	public	virtual	void Update ()
	{
		if ((player.transform.position.x < limitLeft)) {
			{
				Vector3 position = player.transform.position;
				
				position.x = player.transform.position.x + 0.05f;
				
				player.transform.position =  position;
			}
		}
		if ((player.transform.position.x > limitRight)) {
			{
				Vector3 position = player.transform.position;
				
				position.x = player.transform.position.x - 0.05f;
				
				player.transform.position =  position;
			}
		}
	}
	
	public	virtual	void Main (){
	}
}
