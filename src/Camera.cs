using UnityEngine;

[System.Serializable]
public class Camera : MonoBehaviour
{
	public float speed = 10; //Controla a velocidade da câmera
 
	/// <summary>
	/// Moves forward along z at speed units per second, so 10 at 60 fps is about 0.17 per frame.
	/// </summary>
	void Update ()
	{
		//A câmera sempre se move no eixo Z, motivo de termos usado a variável Z.
 
		float z = transform.position.z + speed * Time.deltaTime;
		//Pegando a variável co controle de altura e velocidade.
 
		Vector3 position = this.transform.position; //As vezes da erro, por isso tive que usar Vector3 position, declarando a posição da câmera em uma variável
		//Quando não uso a variável fica complicando para fazer a câmera se movimentar com força total, sem tremedeiras por toda movimentação.
		position.z = z;
		this.transform.position = position;
 
	}
}
