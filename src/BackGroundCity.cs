using UnityEngine;

[System.Serializable]
public class BackGroundCity : MonoBehaviour
{
	public Transform player; //transform = um objeto dentro do escopo do objeto que ele está, player = nome atribuido a ele.
	public int viewFar = 40; //Variável int
	
	void Start ()
	{
		player = GameObject.Find ("Player").transform; //Não foi necessário criar o player no editor, apenas usando .find
	}
 
	/// <summary>
	/// Keeps the backdrop viewFar units ahead of the player on z every frame. x and y are
	/// untouched, so the city stays at the same distance.
	/// </summary>
	void Update ()
	{
		float z = player.transform.position.z + viewFar; //Variável para armazenar a distância
		Vector3 position = transform.position; //Vector3 para criar um novo parâmetro de posição dentro do escopo.
		position.z = z; //O parâmetro Z de position é igual a z
		transform.position = position; //A posição de tranform é igual a Position;
		//O repetir progressivamente do cenário acorre por causa do nosso vetor em Z na função update, isso faz com que ele retire a distância do player e retorne a view para a posição inical
	}
}
