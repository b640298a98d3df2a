using UnityEngine;
using System.Collections;

[System.Serializable]
public class TimeController : MonoBehaviour
{
	public int time = 10;
	public GameObject player;
	public GameObject scoreTable;
	public bool timesUp;
	public Font greenFont, redFont;
		
	void Start ()
	{
		guiText.font = greenFont;		
		player = GameObject.Find ("Player"); //Encontra o Player
		time = Controller.time;
		Time01 (); //Ativa a função Time01
	}
	
	public void Time01 ()
	{
		StartCoroutine (Time2 ()); //Inicia a função que contém o IEnumerator
	}

	/// <summary>
	/// Reschedules itself each second. From 90, time reaches 1 after 89 s, and the next second
	/// takes it to 0 and calls TimesUp.
	/// </summary>
	IEnumerator Time2 ()
	{
		yield return new WaitForSeconds (1); //Faz com que aguarde 1 segundo , até que o número seja alterado
		if (time > 1) { //Se for maior que 1, subtrai o valor para exibir a contagem
			time -= 1;
			Time01 (); //Ativa a função Time01
		} else if (!timesUp) { //Se é hora da finalização do comando, Call do tempo
			time -= 1;
			timesUp = true;
			TimesUp (); //Ativa a função TimesUp
		}
	}
 
	void Update ()
	{
		guiText.text = time.ToString ("f0") + " s"; //Retira o float para que exiba apenas os inteiros
		
		if (time < 10)
			guiText.font = redFont;
	}
	
	/// <summary>
	/// The shared scoreTable flag is also checked by FinishLine, so only the first of finish or
	/// time-out creates the table.
	/// </summary>
	void TimesUp ()
	{
		GameObject scoreTableClone = null;
		if (GamePlayController.scoreTable == false) { //Verify the value is false, because when true, the scoretable is called
			GamePlayController.scoreTable = true;
			scoreTableClone = (GameObject)Instantiate (scoreTable);
		}
		if (scoreTableClone != null)
			scoreTableClone.SendMessage ("TimesUp", SendMessageOptions.DontRequireReceiver);
	}
}
