using System;
using UnityEngine;

/// <summary>
/// AI car that drives its front wheels, changes torque by gear at low speed, and shifts using wheel
/// RPM compared with the RPM limits.
/// </summary>
public class OpponentCar : MonoBehaviour {
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public float[] GearRatio;
	public int CurrentGear = 0;
	public float EngineTorque = 50f;
	public float MaxEngineRPM = 3000f;
	public float MinEngineRPM = 1000;
	public float EngineRPM;
	public float opponentSpeed = 1.5f;
	public float mph;
	public float maxMph = 20.0f;
	//Power Steer & preventing skid when opponents crash
	[NonSerialized]
	public static int turnSpeed;
	[NonSerialized]
	public static bool isTurning;
	
	public void Start () {
		//Set center of mass of physics body on opponent
		rigidbody.centerOfMass = rigidbody.centerOfMass + new Vector3(0,0,0);
	}
	
	public void Update () {
						// Nothing here changes the wheels until the countdown sets canPlay.
						if(Controller.canPlay){
		//Calculate miles per hour, using velocity of rigidbody and getting the length of(magnitude of) the vector  
		mph = rigidbody.velocity.magnitude;
						if (mph < maxMph ){
						} else {
							// Above maxMph, torque stays at zero until the speed falls to 11 or
							// less, where the gear table sets it again. Between 11 and maxMph,
							// torque keeps its last value.
							EngineTorque = 0;
						}
						
		//If current gear is 0 and mph is 11 or less then engine torque becomes 900 * opponentSpeed
		if (	CurrentGear == 0 && (mph <= 11))
		{
			// With opponentSpeed at 1.5, torque is 1350 in gear 0, 1050 in gear 1, 600 in gear 2,
			// 225 in gear 3 and 150 in gear 4. A gear above 4 gets no low-speed torque.
			EngineTorque = 900 * opponentSpeed;
		}
		
		//If current gear is 1 and mph is 11 or less then engine torque becomes 700 * opponentSpeed
		if ((CurrentGear == 1) && (mph <= 11))
		{
			EngineTorque = 700 * opponentSpeed;
		}

		//If current gear is 2 and mph is 11 or less then engine torque becomes 400 * opponentSpeed etc
		if ((CurrentGear == 2) && (mph <= 11))
		{
			EngineTorque = 400 * opponentSpeed;
		}
		
		if ((CurrentGear == 3) && (mph <= 11))
		{
			EngineTorque = 150 * opponentSpeed;
		}
		if ((CurrentGear == 4) && (mph <= 11))
		{
			EngineTorque = 100 * opponentSpeed;
		}
		
		//Take the average RPM of the two wheels and times that value by the cur- rent gears ratio
		EngineRPM  = ((FrontLeftWheel.rpm + FrontRightWheel.rpm)/2)* GearRatio[CurrentGear];
				    
				    
						ShiftGears();
	      
		//Engine sound: The pitch should be calculated from the relative RPM. In other words is the ab solute RPM divided by the max RPM.  Engine pitch between 1 and two, so 1 is plus so 1 is set as minimum.
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1f;

		if (audio.pitch <= 2f)
		{
		}
		else
		{
			audio.pitch = 2f;
		}
		
		
		//Apply torque along the z- axis of the front wheels. Front wheel drive car. Divided by the current gear ratio
		FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * 1;
		FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * 1;
		
		//Steer the front wheels by the static turnSpeed var
		FrontLeftWheel.steerAngle     = (   1   * turnSpeed);
		FrontRightWheel.steerAngle     = (   1   * turnSpeed);
		}
	
	}
	
	//Shift gears
	public void ShiftGears () {
		int AppropriateGear;
	
		//If not down at max engine rpm the shift up
		if (EngineRPM >= MaxEngineRPM)
		{
			// set wheel rpm * gear ratio (adjustable) checking which gears are equal to or lower than the MaxEngineRPM, if found assign gear and store it in AppropriateGear var
			AppropriateGear = CurrentGear;
			
			for (int i = 0; i < GearRatio.Length; i++ )
			{
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					AppropriateGear = i;
					break;
				}
			}
	
			CurrentGear = AppropriateGear;
		}
			//shift gear down
			if (EngineRPM <= MinEngineRPM)
			{
				AppropriateGear = CurrentGear;
			
			    // Shifts down to the highest gear whose ratio keeps the left wheel's RPM above the
			    // minimum.
			    for (int j = GearRatio.Length-1; j >= 0; j-- )
			    {
			    	if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
			    	{
			    		AppropriateGear = j;
			    		break;
			    	}
			    }
	
				CurrentGear = AppropriateGear;
				
	
				
			}
		
	}
}
