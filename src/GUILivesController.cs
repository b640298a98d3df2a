/*
 * Shows the shared lives count as this object's GUIText every frame.
 */
using UnityEngine;

[System.Serializable]
public class GUILivesController : MonoBehaviour
{	
	void Start ()
	{

	}
 
	void Update ()
	{
		guiText.text = Controller.lives.ToString("");
	}
}
