using UnityEngine;

[System.Serializable]
public class DistanceMarker : MonoBehaviour
{
	public bool finished;
	public GameObject finishLine;
	public GameObject player;
	public	int multiplier;
	
	public	DistanceMarker (){
		multiplier = 2500000;
	}
	
	public	virtual	void Start (){
		player = GameObject.Find("Player");
	}
	
	public	virtual	void Update ()
	{
		{
			Vector3 position = transform.position;
			
			// At speedShow 100 the marker moves 100 / 2,500,000 = 0.00004 units per second, and a
			// stopped car moves it not at all.
			position.x = transform.position.x + (PlayerCar.speedShow / multiplier) * Time.deltaTime;
			
			transform.position =  position;
		}
		if ((transform.position.x > 0.7f && !(finished))) { 
			// The flag stops a second finish line from spawning on later frames while x stays
			// above 0.7.
			finished = true;
			
			GameObject clone = (GameObject) Object.Instantiate(finishLine);
			
			{
				Vector3 position = clone.transform.position;
				
				position.z = player.transform.position.z + 16;
				
				clone.transform.position =  position;
			}
			
		}
	}
	
	public	virtual	void Main (){
	}
}
