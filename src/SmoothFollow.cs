using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target; 
	public float distance = 10.0f; //Distância que o carro fica da camera
	public float height = 5.0f; //Altura que o carro fica da camera
	public float heightDamping = 2.0f; //Tempo que a camera demora para pegar o objeto (delay)
	public float rotationDamping = 3.0f; //Tempo que a camera demora para girar para o objeto (delay)

	/// <summary>
	/// LateUpdate runs after every Update, so the target's movement for this frame is already
	/// applied.
	/// </summary>
	void LateUpdate ()
	{
		if (!target)
			return;
 
		
		float wantedRotationAngle = target.eulerAngles.y; //Angulo de rotação
		float wantedHeight = target.position.y + height; //Altura
 
		float currentRotationAngle = transform.eulerAngles.y; //Angulo de rotação (Atual)
		float currentHeight = transform.position.y; //Altura (Atual)
 
		// Each frame closes damping·deltaTime of the gap. With heightDamping 2 at 60 fps, that is
		// about 3.3 % of the remaining height.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime); //Fazendo o angulo de rotação suavizado
 		   
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime); //Fazendo a altura suavizada
 
		// Only yaw is taken from the target. Its pitch and roll never tilt the camera.
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0); //Fazendo com que a câmera fique direcionada para o alvo
 
		// The position is reset onto the target first, then pushed back by distance along the
		// smoothed yaw. Swapping these would offset from last frame's spot.
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance; //Fazendo com que a câmera se mova para trás juntamente ao Player (O ERRO ESTAVA AQUI, TENHA CERTEZA QUE PEGOU TODO O COMANDO), se não ela volta com uma velocidade diferente
	
		// Height is replaced last, so the backward push never changes the smoothed y.
		Vector3 positionCurrentHeight = transform.position;
		positionCurrentHeight.y = currentHeight;
		transform.position = positionCurrentHeight;

		transform.LookAt (target);
		
	}
}
