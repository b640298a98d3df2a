/*
 * Spawns the fixer prefab at this object's x and z, keeping the prefab's own y, at random
 * intervals of 10 to 14 seconds. Start waits, then Emitter spawns and starts Start again as a new
 * coroutine, so the cycle repeats for as long as this object is alive.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class FixerEmitter : MonoBehaviour {

	public GameObject fixer;
    /// <summary>
    /// The 4.0 default is replaced in Start before it is ever used.
    /// </summary>
    float interval=4.0f;
    
    public  IEnumerator Start () {
         interval = Random.Range(10f,14f);
        yield return new WaitForSeconds(interval);
        Emitter();
    }
    
    public  void Emitter () {
        GameObject newFixer = (GameObject)Instantiate(fixer);
         Vector3 newPosition = newFixer.transform.position;
         newPosition.x = transform.position.x;
         newFixer.transform.position = newPosition;
         newPosition = newFixer.transform.position;
         newPosition.z = transform.position.z;
         newFixer.transform.position = newPosition;
         
         // Calling Start() only creates a new iterator; it has to be handed to StartCoroutine to
         // run, otherwise no further wait or spawn would happen.
         StartCoroutine(Start());
         
          
    }
	
	
}
