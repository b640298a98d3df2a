using UnityEngine;

/// <summary>
/// Cash pickup worth 100 points, removed when the player touches it or once it is behind the
/// player.
/// </summary>
public class Money : MonoBehaviour {
        public Transform player;

	
	public void Start () {
		player = GameObject.Find("Player").transform;
	}
	
	public void OnTriggerEnter (Collider other) {
		// Only an object named exactly "Player" counts.
		if(other.transform.name == "Player"){
			//When collision detected send message, this goes all the way to the GUIScoreController
			GameObject.Find("GUIScoreController").SendMessage("Score100", SendMessageOptions.DontRequireReceiver);
			
			Destroy(gameObject);
		}
	}

        public void Update () {
                // Removes the pickup once it is 2 or more units behind the player on z.
                if(!(transform.position.z > player.transform.position.z -2))
                Destroy(gameObject);
        }
}
