/*
 * Destroys its object once it is SurpassDistance units behind the player on z, so with the default
 * 5, an object at z 10 goes when the player reaches 15.
 */
using UnityEngine;

[System.Serializable]
public class DestroyAfterSurpass : MonoBehaviour
{
	public Transform player;
	public	int SurpassDistance;

	public	DestroyAfterSurpass (){
		SurpassDistance = 5;
	}
	
	public	virtual	void Start ()
	{
		player = GameObject.Find("Player").transform;
	}
	
	public	virtual	void Update ()
	{
		if ((transform.position.z <= (player.transform.position.z - SurpassDistance))) {
			Object.Destroy(gameObject);
		}
	}
	
	public	virtual	void Main (){
	}
}
