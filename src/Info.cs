/*
 * Renames its game object to info when it starts, so GameObject.Find can locate it by that name.
 */
using UnityEngine;

[System.Serializable]
public class Info : MonoBehaviour {

	public  void Start () {
             gameObject.name = "info";
	    
    }
}
