using UnityEngine;

[System.Serializable]
public class PlayerEmitter : MonoBehaviour
{ 
	public GameObject player01;
	public GameObject player02;
	public GameObject player03;
	public GameObject player04;
	public GameObject player05;
	public GameObject player06;

	/// <summary>
	/// Spawns exactly one car prefab for Controller.player values 1 to 6. Any other value spawns
	/// none.
	/// </summary>
	void Start ()
	{ 
		if (Controller.player == 1) //Se controller.player for igual a esse valor
			Instantiate (player01); //Será instanciado o player equivalete a esse valor
		if (Controller.player == 2) //Se controller.player for igual a esse valor
			Instantiate (player02); //Será instanciado o player equivalete a esse valor
		if (Controller.player == 3) //Se controller.player for igual a esse valor
			Instantiate (player03); //Será instanciado o player equivalete a esse valor
		if (Controller.player == 4) //Se controller.player for igual a esse valor
			Instantiate (player04); //Será instanciado o player equivalete a esse valor
		if (Controller.player == 5) //Se controller.player for igual a esse valor
			Instantiate (player05); //Será instanciado o player equivalete a esse valor
		if (Controller.player == 6) //Se controller.player for igual a esse valor
			Instantiate (player06); //Será instanciado o player equivalete a esse valor
	}
}
