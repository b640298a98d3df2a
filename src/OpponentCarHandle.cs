/*
 * Every frame, zeroes the z component of this object's rotation quaternion, leaving x, y and w.
 */
using UnityEngine;

public class OpponentCarHandle : MonoBehaviour {
	public float zRot = 0.0f; 
	public float zRot2 = 0.0f; 
	
	public void Start () {
	}
	 
	public void Update () {
		transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
	}
}
