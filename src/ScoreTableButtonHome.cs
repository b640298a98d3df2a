/*
 * Returns to MenuMain with a sound when its GUITexture is tapped or its collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableButtonHome : MonoBehaviour
{
	public void  Update ()
	{		
		if (Input.GetMouseButtonUp (0) && guiTexture.HitTest (Input.mousePosition)) {
			audio.Play ();
			Application.LoadLevel ("MenuMain");
		}
	}
	
	void OnMouseDown ()
	{
		audio.Play ();
		Application.LoadLevel ("MenuMain");
	}
}
