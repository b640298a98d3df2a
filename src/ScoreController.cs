using UnityEngine;

[System.Serializable]
public class ScoreController : MonoBehaviour
{
	public GameObject score100; //gameObject score100
	public GameObject overTakeScore200; //gameObject overtakescore 100
	public AudioClip overTake; //AudioClip overtake
	
	void Start ()
	{
		Controller.score = 0;
	}
 
	void Update ()
	{
		guiText.text = Controller.score.ToString(""); //Score sem float, pois chama score100 se não fica 100.0
		
	}
		
	/// <summary>
	/// Instantiate names copies "Score100(Clone)", so each call removes one earlier popup before
	/// showing its own.
	/// </summary>
	public void Score100 ()
	{	
		audio.Play (); //Faz o som ser tocado sempre que executado o comando
		Destroy (GameObject.Find ("Score100(Clone)")); //Verifica se existe algum score 100 na lista de score
		Instantiate (score100); //Cria um novo score100
		Controller.score += 100; //Soma o score com os 100 pontos do novo score verificado
	}
	
	/// <summary>
	/// PlayOneShot layers the overtake clip over whatever the source is playing, without restarting
	/// it.
	/// </summary>
	public void OverTake ()
	{
		audio.PlayOneShot (overTake);
		Destroy (GameObject.Find ("overTakeScore200(Clone)")); //Busca pelo script na cena
		Instantiate (overTakeScore200); //Como o som nunca estará na cena, o aplicativo o encontrará e fara a ação
		Controller.score += 200;
	}
}
