/*
 * Keeps the object 10 units behind target on z each frame, leaving x and y as they are.
 */
using UnityEngine;

[System.Serializable]
public class FollowZaxis : MonoBehaviour
{
	public Transform target;

	public	virtual	void Start (){
	}
	
	public	virtual	void Update ()
	{
		{
			Vector3 position = transform.position;
			
			position.z = target.transform.position.z - 10;
			
			transform.position =  position;
		}
	}
	
	public	virtual	void Main (){
	}
}
