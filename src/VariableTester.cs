/*
 * Writes PlayerCar.speedShow, the squared speed, into the attached GUIText every frame.
 */
using UnityEngine;

[System.Serializable]
public class VariableTester : MonoBehaviour
{
	
	public	virtual	void Update (){
		GetComponent<GUIText>().text = PlayerCar.speedShow.ToString();
	}
	
	public	virtual	void Main (){
	}
}
