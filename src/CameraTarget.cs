/*
 * Slides this object along x toward whichever of six assigned player objects matches
 * Controller.player, at moveSpeed units per second, and leaves y and z alone. Each index from 1 to
 * 6 gets one check for stepping left and one for stepping right, and any other index leaves the
 * object where it is.
 */
using UnityEngine;

[System.Serializable]
public class CameraTarget : MonoBehaviour
{
	public GameObject player01;
	public GameObject player02;
	public GameObject player03;
	public GameObject player04;
	public GameObject player05;
	public GameObject player06;
	float camSideDistance;
	/// <summary>
	/// The step per frame is moveSpeed times Time.deltaTime, e.g. 10 × 0.02 = 0.2 units at 50
	/// frames per second.
	/// </summary>
	float moveSpeed = 10;
 
	void Update ()
	{
		// Both checks for an index read the position left by any earlier step in this frame. A
		// left step that passes the target is undone by the right step below, so the object
		// settles within one step of the target x rather than exactly on it.
		if (Controller.player == 1)
			if (transform.position.x > player01.transform.position.x) { 
				float camX = (this.transform.position.x - moveSpeed * Time.deltaTime);
				// The position is copied to a local because transform.position returns a Vector3
				// value, and setting x on that returned copy directly would not compile.
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
        
		if (Controller.player == 1)
			if (transform.position.x < player01.transform.position.x) {
				float camX = (this.transform.position.x + moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
		// Index 2 repeats the same pair of checks against player02, and the pattern continues
		// through player06.
		if (Controller.player == 2)
			if (transform.position.x > player02.transform.position.x) { 
				float camX = (this.transform.position.x - moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}

		if (Controller.player == 2)
			if (transform.position.x < player02.transform.position.x) {
				float camX = (this.transform.position.x + moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
		if (Controller.player == 3)
			if (transform.position.x > player03.transform.position.x) { 
				float camX = (this.transform.position.x - moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
        
		if (Controller.player == 3)
			if (transform.position.x < player03.transform.position.x) {
				float camX = (this.transform.position.x + moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
		if (Controller.player == 4)
			if (transform.position.x > player04.transform.position.x) { 
				float camX = (this.transform.position.x - moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
        
		if (Controller.player == 4)
			if (transform.position.x < player04.transform.position.x) {
				float camX = (this.transform.position.x + moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
		// A target at an equal x matches neither check, so no step is taken.
		if (Controller.player == 5)
			if (transform.position.x > player05.transform.position.x) { 
				float camX = (this.transform.position.x - moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
        
		if (Controller.player == 5)
			if (transform.position.x < player05.transform.position.x) {
				float camX = (this.transform.position.x + moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
		if (Controller.player == 6)
			if (transform.position.x > player06.transform.position.x) { 
				float camX = (this.transform.position.x - moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}
        
		if (Controller.player == 6)
			if (transform.position.x < player06.transform.position.x) {
				float camX = (this.transform.position.x + moveSpeed * Time.deltaTime);
				Vector3 positione = this.transform.position;
				positione.x = camX;
				this.transform.position = positione;
			}

	}
}
