using UnityEngine;

[System.Serializable]
public class FinishLine : MonoBehaviour
{
	public GameObject scoreTable; //score = pontuacao - table = tabela em ingles
	public GameObject accelerationScore;
	
	void Start ()
	{
		accelerationScore = GameObject.Find ("AccelerationScore");
	}
 
	/// <summary>
	/// Only colliders tagged Player trigger the finish. Acceleration points are banked before the
	/// car and the table receive Finished.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		GameObject scoreTableClone = null;
		if (other.tag == "Player") {
			accelerationScore.SendMessage ("AccelerationEnd", SendMessageOptions.DontRequireReceiver); //O comando send aqui foi chamado da forma diferente (usado em outros scripts) apenas como teste de religamento desse comando
			//tome cuidado pois o send pode acabar usando seu recurso de processamento caso não seja controlado corretamente. SE não chamar a funcão ele ainda continua usando transporte de informaçãoo
			other.SendMessage ("Finished", SendMessageOptions.DontRequireReceiver);
			// Shared with TimeController, so a single score table appears per round.
			if (GamePlayController.scoreTable == false) { //Verify the value is false, because when true, the scoretable is called
				GamePlayController.scoreTable = true;
				scoreTableClone = (GameObject)Instantiate (scoreTable);
			}
			if (scoreTableClone != null)
				scoreTableClone.SendMessage ("Finished", SendMessageOptions.DontRequireReceiver);
		}
	}
}
