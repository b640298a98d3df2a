using UnityEngine;

[System.Serializable]
public class GUISpeedController : MonoBehaviour
{	
	public float kph; //Quilômetros por Hora
	public GameObject player;
	public float maxSpeed;

	void Start ()
	{
		player = GameObject.Find ("Player"); //Encontrando gameObject sem buscar no editor Unity
	}
	
	void Update ()
	{
		// The dot product keeps only the forward part of the velocity. Reversing gives a negative
		// value. 5 units per second shows 100 Km/h.
		kph = Vector3.Dot (player.rigidbody.velocity, player.transform.forward) * 20; //Fórmula do QKM/H para ser convertido em float kph
		
		// Scaled by 20, the same as the displayed kph. Controller.maxSpeed keeps only the highest
		// value seen.
		maxSpeed = Vector3.Dot (player.rigidbody.velocity, player.transform.forward) * 20; //Nãoa pohi, pois a aceleração é crescente ate 2 segundos as 200kph do carro
		
		if (maxSpeed > Controller.maxSpeed) { //Se a velocidademaior for maior que Controller.maxSpeed, o Controller receberá o valor de maxSpeed.
			Controller.maxSpeed = maxSpeed;
		}
		
		guiText.text = kph.ToString("f0") + " Km/h";
	}
}
