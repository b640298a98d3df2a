/*
 * On start, renames its object to PlayerCar and parents it under the object named Player.
 */
using UnityEngine;

[System.Serializable]
public class GetParent : MonoBehaviour
{
	public	virtual	void Start (){
		gameObject.name = ("PlayerCar");
		transform.parent = GameObject.Find("Player").transform;
	}
	
	public	virtual	void Main (){
	}
}
