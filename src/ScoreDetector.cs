/*
 * When the player passes through this trigger above speed 50, sends OverTake to the object named
 * GUIScoreController; nothing fails if no receiver exists.
 */
using System;

using UnityEngine;

[Serializable]

public class ScoreDetector : MonoBehaviour {

	public GameObject scoreController;

	public ScoreDetector ()
	{
	}

	public virtual void Start ()
	{
		scoreController = GameObject.Find ( "GUIScoreController" );
	}

	public virtual void OnTriggerEnter ( Collider other  )
	{
		if ( (other.transform.tag) == "Player" && !( PlayerCar.speedShow <= 50 ) ) scoreController.SendMessage ( "OverTake", SendMessageOptions.DontRequireReceiver );
	}
}
