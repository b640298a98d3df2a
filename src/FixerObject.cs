/*
 * Collectible fixer. When it touches the object named Player, it sends Fix to the object named
 * FixerController and destroys itself. It is also destroyed once its z is at least 2 units behind
 * the player's z.
 */
using UnityEngine;

[System.Serializable]
public class FixerObject : MonoBehaviour {

	public Transform player;
    
    public  void Start () {
	        player = GameObject.Find("Player").transform;
	    
    }
    
    public  void OnTriggerEnter ( Collider other  ){
         if(other.transform.name == "Player"){
         
          // DontRequireReceiver means no error is logged if the FixerController object has no Fix
          // method.
          GameObject.Find("FixerController").SendMessage("Fix",SendMessageOptions.DontRequireReceiver);    
             Destroy(gameObject);
         }
     }
     
     
    
    public  void Update () {
	    if(!(transform.position.z > player.transform.position.z-2)) 
        Destroy(gameObject); 
	}
}
