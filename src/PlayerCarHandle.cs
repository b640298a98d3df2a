/*
 * Yaws the object to follow device tilt: the y acceleration times 40 is the target angle, eased
 * toward at rate 5; a tilt of 0.5 targets 20 degrees, applied as -20.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCarHandle : MonoBehaviour
{
	public 	float zRot;
	public	float zRot2;
	public AudioClip skid;
	public	float targetRot;
	public	float targetRot2;
	
	public 	virtual	void Start (){
	}
	
	public	virtual	void Update ()
	{
		if (Controller.canPlay) {
			targetRot = Input.acceleration.y * 40.0f;
			zRot = Mathf.Lerp(zRot, targetRot, Time.deltaTime * 5.0f);
			{
				Quaternion  rotation =  Quaternion.Euler(new Vector3(0, -zRot, 0));
				
				transform.rotation =  rotation;
			}
		}
	}
	
	public	virtual	void Main (){
	}
}
