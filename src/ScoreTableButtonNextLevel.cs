/*
 * On a click it plays the sound, hides the GUI buttons, spawns the backGroundLoading prefab and
 * destroys its parent. It does not change Controller.level. Update's texture hit test and
 * OnMouseDown both run these same steps.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableButtonNextLevel : MonoBehaviour {

    public GameObject backGroundLoading;
    
	public  void Update () {
	    if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) ){
            audio.Play();
            Controller.showButtons = false;
            Instantiate(backGroundLoading);
            Destroy(transform.parent.gameObject);
        }
    }
    public  void OnMouseDown () {
            audio.Play();
            Controller.showButtons = false;
             Instantiate(backGroundLoading);
            Destroy(transform.parent.gameObject);
    }
	
}
