using UnityEngine;
using System.Collections;

[System.Serializable]
public class AccelerationScore : MonoBehaviour
{
	public GameObject score100; //Adiciona GameObject "Score100" para facilitar no editor da Unity
	public float accelerationScore; //Adiciona float "accelerationScore" pois ela será usada para exibir a variável ingame
	public bool accelerate; //Variável bool apenas para checar se esta iniciada ou não
	public AnimationClip start, end, finish; //As variáveis animationclip são para selecionar as animações correspondentes ao objeto, pois cada uma deve acertar com seus eventos
	public Font greenFont, redFont;
	public bool canScore = true;
	public bool canClose = true;
 
	/// <summary>
	/// Accumulates 20 points per second only while the car accelerates, play is allowed and
	/// canScore is set. Three seconds show "+60 pts".
	/// </summary>
	void Update ()
	{
		guiText.text = "+" + accelerationScore.ToString("f0") + " pts"; //recurso para deixar o float com valores maiores apenas quanto exibido ingame

		if (PlayerCar.accelerate == true && Controller.canPlay && canScore) {
			accelerationScore += 20 * Time.deltaTime;
		}
	}
	
	public void AccelerationStart ()
	{
		accelerationScore = 0; //Zero para poder incializar a contagem
		
		guiText.font = greenFont;
		
		accelerate = true;	
		canScore = true;
		animation.Play (start.name);
	}
 
	/// <summary>
	/// Banks only totals above 1. The 0.4 s wait lets the end animation play. The (int) cast drops
	/// the fraction, so 59.8 adds 59.
	/// </summary>
	public IEnumerator AccelerationEnd ()
	{
		if (accelerationScore > 1 && canScore) {
			// canClose stays false until the points are added, so AccelerationClose cannot zero
			// them mid-bank.
			canClose = false;
			accelerate = false;
			animation.Play (end.name);
			yield return new WaitForSeconds (0.4f);
			audio.Play ();
			Controller.score = (int)(Controller.score + accelerationScore);
			accelerationScore = 0;		
			canClose = true;
		}

	}
		
	/// <summary>
	/// Discards the running total. canScore is false for 0.5 s, so nothing accumulates while the
	/// red font shows.
	/// </summary>
	public IEnumerator AccelerationClose ()
	{	
		if (PlayerCar.accelerate && canClose) {
			PlayerCar.accelerate = false;
			accelerationScore = 0;
			guiText.font = redFont;

			animation.Play (finish.name);
			
			canScore = false;
			
			yield return new WaitForSeconds (0.5f);
			guiText.font = greenFont;
			
			canScore = true;			
		}
	}
}
