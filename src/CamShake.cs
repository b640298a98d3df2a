/*
 * Shakes the object while PlayerCar.speedShow exceeds 60 by setting local x and y to fresh random
 * values each frame instead of adding to them, so the offset never accumulates.
 */
using UnityEngine;

[System.Serializable]
public class CamShake : MonoBehaviour
{
	public GameObject player;

	public	virtual	void Start ()
	{
		player = GameObject.Find("Player");
	}
	
	public	virtual	void Update ()
	{
		if ((PlayerCar.speedShow > 60)) {
			{
				Vector3 position = transform.localPosition;
				
				position.x = Random.Range(0.01f,0.02f);
				
				transform.localPosition =  position;
			}
			{
				Vector3 position = transform.localPosition;
				
				position.y = Random.Range(-0.15f,-0.19f);
				
				transform.localPosition =  position;
			}
		}
	}
	
	public	virtual	void Main (){
	}
}
