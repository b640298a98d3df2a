/*
 * Drives the player's car: while Controller.canPlay is set, each frame publishes speed through the
 * static speedShow, raises a soft speed cap while accelerating, sets motor and brake torque on the
 * two front WheelColliders, picks a gear from wheel rpm and sets engine pitch. Other components
 * set the static accelerate flag and the brake field and send CrashLow, CrashHigh and SlowDown.
 * Damage is kept as the SizeX of the FixerController, and a value below 2 ends play with crash
 * sound, explosion and one score table.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerCar : MonoBehaviour
{
	public 	float zRot;
	public	float zRot2;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public	float[] GearRatio;
	public	int CurrentGear;
	public float EngineTorque;
	public float MaxEngineRPM;
	public float MinEngineRPM;
	public	int EngineRPM;
	[System.NonSerialized]
	public	static bool accelerate;
	public bool brake;
	public	float speed;
	public	float maxSpeed;
	public	float speedStart;
	public	float maxSpeedStart;
	public	int topSpeed;
	public	int acceleration;
	[System.NonSerialized]
	public	static float speedShow;
	[System.NonSerialized]
	public	static float maxSpeedShow = 1;
	public	GameObject scoreTable;
	public	GameObject crashSound;
	public	GameObject CameraPoint;
	public	GameObject explosion;
	public	GameObject fixer;
	public	bool crashed = false;
	public	AudioClip collision;
	
	public 	PlayerCar (){
		EngineTorque = 200.0f;
		MaxEngineRPM = 3000.0f;
		MinEngineRPM = 1000.0f;
		EngineRPM = 1000;
		maxSpeed = 10;
		maxSpeedStart = 10;
		topSpeed = 100;
		acceleration = 6;
	}
	
	public	virtual	void Start ()
	{
		float acceleration2 = 7.5f;
		float acceleration4 = 8.5f;
		float acceleration6 = 9.5f;
		
		this.rigidbody.centerOfMass = this.rigidbody.centerOfMass + new Vector3(0, 0, 0);
		
		CameraPoint = GameObject.Find("CameraPoint");
		fixer = GameObject.Find("FixerController");
		
		// Each car sets how fast maxSpeed grows per second; the int cast truncates 7.5, 8.5 and
		// 9.5 to 7, 8 and 9, so cars 1 and 2, 3 and 4, and 5 and 6 share a rate. Other values keep
		// the default 6 and topSpeed 100.
		if ((Controller.player == 1)) {
			acceleration = 7;
		}
		if ((Controller.player == 2)) {
			acceleration = (int) acceleration2;
		}
		if ((Controller.player == 3)) {
			acceleration = 8;
		}
		if ((Controller.player == 4)) {
			acceleration = (int) acceleration4;
		}
		if ((Controller.player == 5)) {
			acceleration = 9;
		}
		if ((Controller.player == 6)) {
			acceleration = (int) acceleration6;
		}
		// topSpeed is compared with speed, which is squared velocity, so 150 matches about 12.2
		// m/s.
		if ((Controller.player == 1)) {
			topSpeed = 150;
		}
		if ((Controller.player == 2)) {
			topSpeed = 125;
		}
		if ((Controller.player == 3)) {
			topSpeed = 130;
		}
		if ((Controller.player == 4)) {
			topSpeed = 135;
		}
		if ((Controller.player == 5)) {
			topSpeed = 140;
		}
		if ((Controller.player == 6)) {
			topSpeed = 145;
		}

	}
	
	public	virtual	void Update ()
	{
		if (Controller.canPlay) {
			// sqrMagnitude gives squared velocity: 10 m/s reads as 100, and every threshold
			// compared with speed uses that scale.
			speed = this.rigidbody.velocity.sqrMagnitude;
			speedShow = speed;
			if ((speed < speedStart)) {
				maxSpeed = maxSpeedStart;
			}
			float targetRot = Input.acceleration.y * 40.0f;
			zRot = Mathf.Lerp(zRot, targetRot, Time.deltaTime * 5.0f);
			if ((!(Controller.canPlay))) {
				{
					Quaternion rotation = transform.rotation;
					
					rotation.x = 0;
					
					transform.rotation =  rotation;
				}
				{
					Quaternion rotation = transform.rotation;
					
					rotation.y = 0;
					
					transform.rotation =  rotation;
				}
				{
					Quaternion rotation = transform.rotation;
					
					rotation.z = 0;
					
					transform.rotation =  rotation;
				}
			}
			// The crashed flag limits this block to one run; the static
			// GamePlayController.scoreTable flag blocks a second score table if one was already
			// made.
			if (((fixer.GetComponent<FixerController>().SizeX < 2) && !(crashed))) { 
				crashed = true;
				Controller.canPlay = false;
				Object.Instantiate(crashSound);
				audio.Stop();
				CameraPoint.animation.Play();
				
				GameObject clone = (GameObject) Object.Instantiate(explosion);
				{
					Vector3 position = clone.transform.position;
					
					position.z = transform.position.z;
					
					clone.transform.position =  position;
				}
				
				GameObject scoreTableClone = null;
				if ((!GamePlayController.scoreTable)) {
					GamePlayController.scoreTable = true;
					
					scoreTableClone = (GameObject) Object.Instantiate(scoreTable);
				}
				
				if (scoreTableClone != null)
					scoreTableClone.SendMessage("Crashed", SendMessageOptions.DontRequireReceiver);
			}
			// The brake works only while not accelerating; otherwise brake torque is cleared each
			// frame, which also releases the 2000 set by CrashLow or CrashHigh on the next frame.
			if ((brake && !(accelerate))) {
				FrontLeftWheel.brakeTorque = 700;
				FrontRightWheel.brakeTorque = 700;
			} else {
				FrontLeftWheel.brakeTorque = 0;
				FrontRightWheel.brakeTorque = 0;
			}
			// With acceleration 7, holding the pedal raises the cap from 10 to 17 in one second,
			// as long as speed stays under topSpeed.
			if ((!(brake) && (accelerate && speed < topSpeed))) {
				maxSpeed += acceleration * Time.deltaTime;
			}
			// Releasing the pedal above the starting cap plus 1 applies a light 200 brake,
			// overriding the zero set just above, and resets the cap.
			if ((!(accelerate) && speed > maxSpeedStart + 1)) {
				FrontLeftWheel.brakeTorque = 200;
				FrontRightWheel.brakeTorque = 200;
				maxSpeed = maxSpeedStart;
			}
			// EngineRPM is the mean front wheel rpm times the current gear ratio, truncated to
			// int, and it drives both gear choice and pitch.
			EngineRPM = (int) (((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear]);
			ShiftGears();
			// Pitch starts at 1 for zero rpm and is clamped at 3, which is reached at twice
			// MaxEngineRPM, 6000.
			audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
			if ((audio.pitch > 3)) {
				audio.pitch = 3;
			}
			// Torque is all or nothing: below the cap each wheel gets EngineTorque over the ratio,
			// so 200 / 4 = 50 with a ratio of 4.
			if ((speed < maxSpeed)) {
				FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * 1;
				FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * 1;
			} else {
				FrontLeftWheel.motorTorque = 0;
				FrontRightWheel.motorTorque = 0;
			}

		}
	}
	
	/// <summary>
	/// Coroutine that, 0.4 seconds after being started, stops engine sound, locks the front wheels
	/// and ends play.
	/// </summary>
	public	virtual	IEnumerator Finished (){
		yield return new WaitForSeconds(0.4f);
		audio.Stop();
		FrontLeftWheel.brakeTorque = 2000;
		FrontRightWheel.brakeTorque = 2000;
		Controller.canPlay = false;
	}
	
	/// <summary>
	/// Plays the impact sound, brakes hard and takes 40 off the fixer's SizeX whatever the speed.
	/// </summary>
	public	virtual	void CrashLow (){
		audio.PlayOneShot(collision);
		FrontLeftWheel.brakeTorque = 2000;
		FrontRightWheel.brakeTorque = 2000;
		if ((speed > 35)) {
			fixer.GetComponent<FixerController>().SizeX = fixer.GetComponent<FixerController>().SizeX - 40;
		} else {
			fixer.GetComponent<FixerController>().SizeX = fixer.GetComponent<FixerController>().SizeX - 40;
		}

	}
	
	/// <summary>
	/// A high crash takes 100 off SizeX, against 40 for a low one.
	/// </summary>
	public	virtual	void CrashHigh (){
		audio.PlayOneShot(collision);
		FrontLeftWheel.brakeTorque = 2000;
		FrontRightWheel.brakeTorque = 2000;
		fixer.GetComponent<FixerController>().SizeX = fixer.GetComponent<FixerController>().SizeX - 100;
	}
	
	public	virtual	void SlowDown (){
		speed -= 50;
	}
	
	/// <summary>
	/// Hitting an object named Vehicle resets the cap to maxSpeedStart, so acceleration has to
	/// build up again.
	/// </summary>
	public	virtual	void OnCollisionEnter ( Collision  col   ){
		if ((col.gameObject.name == "Vehicle")) {
			maxSpeed = maxSpeedStart;
		}
	}
	
	/// <summary>
	/// The upshift search takes the lowest gear whose ratio keeps left-wheel rpm under
	/// MaxEngineRPM, and the downshift search the highest that keeps it over MinEngineRPM. At 1000
	/// rpm with ratios 4, 2, 1, upshifting gives 4000, then 2000, so gear 1. If no gear fits, the
	/// gear stays.
	/// </summary>
	public	virtual	void ShiftGears ()
	{
		if ((EngineRPM >= MaxEngineRPM)) {
			int gear = CurrentGear;
			int i = 0;
			for (i = 0; i < GearRatio.Length; ++i) { 
				if ((FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)) {
					gear = i;
					break;
				}
			}
			CurrentGear = gear;
		}
		if ((EngineRPM <= MinEngineRPM)) {
			int gear = CurrentGear;
			for (int i = GearRatio.Length - 1; i >= 0; --i) { 
				if ((FrontLeftWheel.rpm * GearRatio[i] > MinEngineRPM)) {
					gear = i;
					break;
				}
			}
			CurrentGear = gear;
		}
	}
	
	public	virtual	void Main (){
	}
}
