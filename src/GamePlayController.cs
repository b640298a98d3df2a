using UnityEngine;

[System.Serializable]
public class GamePlayController : MonoBehaviour
{	
	[System.NonSerialized]
	public static bool scoreTable;
	
	public int level = 1;

	/// <summary>
	/// Resets per-round shared state whenever a level scene starts. level comes from the inspector
	/// of each scene.
	/// </summary>
	void Start ()
	{
		Controller.isPaused = false;
		Controller.canPlay = false;
		Controller.score = 0;
		Controller.maxSpeed = 0;
		Controller.vehicles = 0;
		
		scoreTable = false;
		
		Controller.showButtons = true;
		Controller.level = level; //Fase em que o jogador está
		// Saved at once, so the next launch resumes this level.
		PlayerPrefs.SetInt ("Level", Controller.level); //Setando o valor para a próxima vez que o jogo for iniciado
	}
}
