/*
 * Obstacle trigger: when a Player-tagged collider enters, it sends CrashLow to that collider and
 * AccelerationClose to AccelerationScore; a RoadBlock-tagged collider entering destroys this
 * trigger's parent object.
 */
using UnityEngine;

[System.Serializable]
public class CrashDetectorLow : MonoBehaviour
{
	public GameObject accelerationScore;

	public 	virtual	void Start ()
	{
		accelerationScore = GameObject.Find("AccelerationScore");
	}

	public	virtual	void OnTriggerEnter ( Collider  other   ){
		if ((other.tag == "Player")) {
			other.SendMessage("CrashLow", SendMessageOptions.DontRequireReceiver);
			accelerationScore.SendMessage("AccelerationClose", SendMessageOptions.DontRequireReceiver);
		}
		if ((other.tag == "RoadBlock")) {
			Object.Destroy(transform.parent.gameObject);
		}
	}
	
	public	virtual	void Main (){
	}
}
