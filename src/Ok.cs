/*
 * Dismiss button inside a popup. Start hides the GUI buttons by clearing Controller.showButtons. A
 * click plays the sound, sets the flag back to true and destroys the parent, which removes the
 * popup together with this button.
 */
using UnityEngine;

[System.Serializable]
public class Ok : MonoBehaviour {

	public  void Start () {
        
       
	    Controller.showButtons = false;
	    
    }
    
    public  void Update () {
	     if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) ){
            audio.Play();
            Controller.showButtons = true;
            Destroy(transform.parent.gameObject);
        }
	}
    
     public  void OnMouseDown () {
            audio.Play();
            Controller.showButtons = true;
            Destroy(transform.parent.gameObject);
    }
}
