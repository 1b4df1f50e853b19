/*
 * Drives a four-wheel car from tilt steering and on-screen touch buttons. Each frame, Update first
 * sets tyre grip from the previous frame's steer angle. It then measures speed, reads the
 * accelerometer for steering and handles presses on the gas, back and handbrake buttons. Last, it
 * derives engine RPM, picks a gear through ShiftGears and applies motor and brake torque to all
 * four WheelColliders. The static fields speed, CurrentGear, EngineRPM, EngineTorque and
 * frenoautomatico hold one value shared by every instance, and rotacion reads
 * controlRuedas.rotacionTotal. EngineTorque, derrape and angulo are computed before speed and
 * steering are refreshed, so each lags one frame.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCar_Script : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider BackLeftWheel;
	public WheelCollider BackRightWheel;
	public Renderer lucesfr;
	public int torque2 = 1;
	public bool cambio = false;
	public AudioSource sonidomotor;
	public AudioSource turbo;
	public AudioSource lebantarpie;
	public AudioSource cortar;
	public AudioSource marcha;
	public AudioSource marcha2;
	public float angulo;
	/// <summary>
	/// Divisor for derrape: at its default of 100000, derrape = speed / coisas * 4 gives 0.004 at
	/// speed 100.
	/// </summary>
	public float coisas = 100000;
	public static int speed;
	public int cortar4;
	public bool marchas = false;
	public float rotacion;
	public float derrape;
	public GUITexture gasButton;
	public GUITexture atrasButton;
	/// <summary>
	/// Unlike gasButton and atrasButton, frenomano is not looked up in Awake, so it has to be
	/// assigned on the component.
	/// </summary>
	public GUITexture frenomano;
	public static int frenoautomatico;
	/// <summary>
	/// Throttle sign set by the touch buttons: +1 for gas, -1 for back, 0 when released. It
	/// multiplies the motor torque, so -1 drives the wheels backwards.
	/// </summary>
	public int motorInputTouch;
	public float brakePower;
	public float rison = 0;
	/// <summary>
	/// Indexed by CurrentGear in Update and searched in ShiftGears, so it must hold at least one
	/// entry.
	/// </summary>
	public float[] GearRatio;
	public static int CurrentGear;
	public float MaxEngineRPM = 2000;
	public static float EngineRPM;
	public float MinEngineRPM = 1100;
	public static float EngineTorque = 600.0f;
	public Vector3 direccion;
	
	public            virtual             void Awake()
	{
		gasButton = GameObject.Find("Acelera").guiTexture;
		atrasButton = GameObject.Find("Atras").guiTexture;
	}
    
	public           virtual             void Start()
	{
		// Lowers the rigidbody's centre of mass to y = -1.5. The copy, modify and assign steps are
		// needed because centerOfMass is a struct property.
		Vector3 centerOfMass = rigidbody.centerOfMass;
		centerOfMass.y = -1.5f;
		rigidbody.centerOfMass = centerOfMass;
		lucesfr.enabled = false;
		// cambio must be true for ShiftGears to change gear in either direction.
		cambio = true;
	}
		
	public           virtual             void Update()
	{
		
		// This is the steer angle set in the previous frame, since steering is refreshed only
		// further down.
		angulo = FrontRightWheel.steerAngle;
		
		// Steer is tilt x * 25, so passing 20 degrees needs x above 0.8. Only in gear index 1 do
		// the right-side wheels get fixed stiffness values while the left keep the speed-scaled
		// ones; at any other gear the same angle falls to the last branch.
		if(angulo > 20 && CurrentGear == 1)
		{
			WheelFrictionCurve curve;
			curve = BackLeftWheel.sidewaysFriction;
			curve.stiffness   = 0.009f - derrape;
			BackLeftWheel.sidewaysFriction = curve;
			curve = BackRightWheel.sidewaysFriction;
			curve.stiffness   = 1;
			BackRightWheel.sidewaysFriction = curve;
			curve = BackLeftWheel.forwardFriction;
			curve.stiffness   = 0.09f - derrape;
			BackLeftWheel.forwardFriction = curve;
			curve = BackRightWheel.forwardFriction;
			curve.stiffness   = 0.01f;
			BackRightWheel.forwardFriction = curve;
			curve = FrontLeftWheel.sidewaysFriction;
			curve.stiffness   = 0.009f - derrape;
			FrontLeftWheel.sidewaysFriction = curve;
			curve = FrontRightWheel.sidewaysFriction;
			curve.stiffness   = 0.001f;
			FrontRightWheel.sidewaysFriction = curve;
			curve = FrontLeftWheel.forwardFriction;
			curve.stiffness   = 0.09f - derrape;
			FrontLeftWheel.forwardFriction = curve;
			curve = FrontRightWheel.forwardFriction;
			curve.stiffness   = 0.01f;
			FrontRightWheel.forwardFriction = curve;
			marchas = false;
		}
		else if(angulo < -20)
		{
			// Steering below -20 degrees in any gear gives the left-side wheels fixed low values
			// and leaves the right side speed-scaled.
			WheelFrictionCurve curve;
			curve = BackLeftWheel.sidewaysFriction;
			curve.stiffness   = 0.001f;
			BackLeftWheel.sidewaysFriction = curve;
			curve = BackRightWheel.sidewaysFriction;
			curve.stiffness   = 0.009f - derrape;
			BackRightWheel.sidewaysFriction = curve;
			curve = BackLeftWheel.forwardFriction;
			curve.stiffness   = 0.01f;
			BackLeftWheel.forwardFriction = curve;
			curve = BackRightWheel.forwardFriction;
			curve.stiffness   = 0.09f - derrape;
			BackRightWheel.forwardFriction = curve;
			curve = FrontLeftWheel.sidewaysFriction;
			curve.stiffness   = 0.001f;
			FrontLeftWheel.sidewaysFriction = curve;
			curve = FrontRightWheel.sidewaysFriction;
			curve.stiffness   = 0.009f - derrape;
			FrontRightWheel.sidewaysFriction = curve;
			curve = FrontLeftWheel.forwardFriction;
			curve.stiffness   = 0.01f;
			FrontLeftWheel.forwardFriction = curve;
			curve = FrontRightWheel.forwardFriction;
			curve.stiffness   = 0.09f - derrape;
			FrontRightWheel.forwardFriction = curve;
			marchas = false;
		}
		else if(angulo <20 || angulo > -20)
		{
			// Any other frame lands here, giving all four wheels the speed-scaled grip and setting
			// marchas so ShiftGears may upshift. With derrape 0.004, sideways stiffness is 0.005
			// and forward stiffness 0.086.
			WheelFrictionCurve curve;
			curve = BackLeftWheel.sidewaysFriction;
			curve.stiffness   = 0.009f - derrape;
			BackLeftWheel.sidewaysFriction = curve;
			curve = BackLeftWheel.forwardFriction;
			curve.stiffness   = 0.09f - derrape;
			BackLeftWheel.forwardFriction = curve;
			curve = FrontLeftWheel.sidewaysFriction;
			curve.stiffness   = 0.009f - derrape;
			FrontLeftWheel.sidewaysFriction = curve;
			curve = FrontLeftWheel.forwardFriction;
			curve.stiffness   = 0.09f - derrape;
			FrontLeftWheel.forwardFriction = curve;
			curve = BackRightWheel.sidewaysFriction;
			curve.stiffness   = 0.009f - derrape;
			BackRightWheel.sidewaysFriction = curve;
			curve = BackRightWheel.forwardFriction;
			curve.stiffness   = 0.09f - derrape;
			BackRightWheel.forwardFriction = curve;
			curve = FrontRightWheel.sidewaysFriction;
			curve.stiffness   = 0.009f - derrape;
			FrontRightWheel.sidewaysFriction = curve;
			curve = FrontRightWheel.forwardFriction;
			curve.stiffness   = 0.09f - derrape;
			FrontRightWheel.forwardFriction = curve;
			marchas = true;
		}
		
		// Both use speed from the previous frame, because speed is recomputed on the next line. At
		// speed 100, EngineTorque is 450 and derrape is 0.004; sideways stiffness 0.009 - derrape
		// reaches 0 at speed 225.
		EngineTorque = 550 - speed;
		derrape = speed / coisas * 4;
        	// speed is an integer, truncating the velocity magnitude times 3.5.
        	speed = (int)(rigidbody.velocity.magnitude * 3.5f);
		// While reversing with no brake, any reading of 40 or more is reported as 30. That value
		// feeds MinEngineRPM below, the on-screen display and next frame's torque and derrape.
		if(motorInputTouch == -1 && speed >= 40 && brakePower == 0) speed = 30;
		// One of the two gear sounds plays by index parity for gears 0 to 5; any higher index
		// enables neither.
		if(CurrentGear == 1 || CurrentGear == 3 || CurrentGear == 5) marcha.enabled = true; else marcha.enabled = false;
        if(CurrentGear == 0 || CurrentGear == 2 || CurrentGear == 4) marcha2.enabled = true; else marcha2.enabled = false;
		// In gear indices 3 to 5 the downshift threshold rises with speed: speed 50 gives 1150.
		if(CurrentGear == 3 || CurrentGear == 4 || CurrentGear == 5) MinEngineRPM = 1000 + speed * 3; else MinEngineRPM = 1100;
		// Normalizing the accelerometer vector keeps x within -1 to 1, so steering stays within
		// ±25 degrees.
		direccion = Input.acceleration;
		direccion.Normalize();
        FrontRightWheel.steerAngle = direccion.x * 25;
        FrontLeftWheel.steerAngle = direccion.x * 25;
		// Releasing the gas leaves brakePower at 300, so the lights stay on until the gas is
		// pressed again.
		if(brakePower >= 10 || frenoautomatico >= 10) lucesfr.enabled = true; else lucesfr.enabled = false;
		
		var i = 0;
		// Only the Began and Ended phases over a button act. A touch that starts on a button and
		// ends off it leaves that button's state as set.
		while (i < Input.touches.Length) {
			
			var t = Input.GetTouch(i);
			if (t.phase == TouchPhase.Began && gasButton.HitTest(t.position)) {
				motorInputTouch = +1;
				turbo.enabled = false;
				// Pressing the gas again frees the 300 brake left from lifting off it.
				brakePower = 0;
			}
			else if (t.phase == TouchPhase.Ended && gasButton.HitTest(t.position)){
				motorInputTouch = 0;
				turbo.enabled = true;
				brakePower = 300;
             	}
			
			if (t.phase == TouchPhase.Began && atrasButton.HitTest(t.position)) {
				motorInputTouch = -1;
				brakePower = 200;
				// EngineRPM here is from the previous frame. At 1 or below, no brake opposes the
				// reverse torque, so the car backs up; otherwise the 200 brake first slows forward
				// rolling.
				if(EngineRPM <= 1) brakePower = 0;
			}
			else if (t.phase == TouchPhase.Ended && atrasButton.HitTest(t.position)){
				motorInputTouch = 0;
				brakePower =0;
			}
			
			// Handbrake: rear grip drops to a quarter and rison becomes the rear brake torque.
			// Ending the touch on it restores full rear grip and clears it.
			if (t.phase == TouchPhase.Began && frenomano.HitTest(t.position)) {
				WheelFrictionCurve curve;
				rison = 1000;
				curve = BackLeftWheel.sidewaysFriction;
				curve.stiffness   = (0.009f - derrape) / 4;
				BackLeftWheel.sidewaysFriction = curve;
				curve = BackRightWheel.sidewaysFriction;
				curve.stiffness   = (0.009f - derrape) / 4;
				BackRightWheel.sidewaysFriction = curve;
				curve = BackLeftWheel.forwardFriction;
				curve.stiffness   = (0.09f - derrape) / 4;
				BackLeftWheel.forwardFriction = curve;
				curve = BackRightWheel.forwardFriction;
				curve.stiffness   = (0.09f - derrape) / 4;
				BackRightWheel.forwardFriction = curve;
			}
			else if (t.phase == TouchPhase.Ended && frenomano.HitTest(t.position)){
				WheelFrictionCurve curve;
				rison = 0;
				curve = BackLeftWheel.sidewaysFriction;
				curve.stiffness   = 0.009f - derrape;
				BackLeftWheel.sidewaysFriction = curve;
				curve = BackRightWheel.sidewaysFriction;
				curve.stiffness   = 0.009f - derrape;
				BackRightWheel.sidewaysFriction = curve;
				curve = BackLeftWheel.forwardFriction;
				curve.stiffness   = 0.09f - derrape;
				BackLeftWheel.forwardFriction = curve;
				curve = BackRightWheel.forwardFriction;
				curve.stiffness   = 0.09f - derrape;
				BackRightWheel.forwardFriction = curve;
			}
			++i;
		}
		
		
		// Drag grows with speed: a velocity magnitude of 20 gives 0.1.
		rigidbody.drag = rigidbody.velocity.magnitude / 200;
		// Front wheels' mean rpm times the current ratio: 500 rpm in ratio 3 gives 1500.
		// ShiftGears reads this value before the clamp below.
		EngineRPM = (FrontRightWheel.rpm + FrontLeftWheel.rpm)/2 * GearRatio[CurrentGear];
		ShiftGears();
		// Readings of 2200 or more drop to 2100, which caps the pitch at 2100 / 2000 + 0.2 = 1.25.
		if(EngineRPM >= 2200) EngineRPM = 2100;
		rotacion = controlRuedas.rotacionTotal / 2 * GearRatio[CurrentGear];
		audio.pitch = Mathf.Abs(EngineRPM / 2000) + 0.2f;
	    // EngineTorque 450 in ratio 3 with torque2 at 1 gives 150 per wheel forward, -150 when
	    // reversing and 0 when released.
	    BackRightWheel.motorTorque = torque2 * (EngineTorque / GearRatio[CurrentGear]) * motorInputTouch;
        BackLeftWheel.motorTorque = torque2 * (EngineTorque / GearRatio[CurrentGear]) * motorInputTouch;
        FrontLeftWheel.motorTorque = torque2 * (EngineTorque / GearRatio[CurrentGear]) * motorInputTouch;
        FrontRightWheel.motorTorque = torque2 * (EngineTorque / GearRatio[CurrentGear]) * motorInputTouch;
		// The brakes add up: every wheel gets brakePower plus frenoautomatico, and the rear wheels
		// also the handbrake's rison.
		BackRightWheel.brakeTorque = brakePower;
        BackLeftWheel.brakeTorque = brakePower;
        FrontLeftWheel.brakeTorque = brakePower;
        FrontRightWheel.brakeTorque = brakePower;
		BackRightWheel.brakeTorque += frenoautomatico;
        BackLeftWheel.brakeTorque += frenoautomatico;
        FrontLeftWheel.brakeTorque += frenoautomatico;
        FrontRightWheel.brakeTorque += frenoautomatico;
		BackRightWheel.brakeTorque += rison;
		BackLeftWheel.brakeTorque += rison;
	}
	
    /// <summary>
    /// Called from Update once EngineRPM is set. Both directions need cambio, and upshifting also
    /// needs marchas, which only the straight-ahead steering branch sets. The search uses
    /// BackLeftWheel.rpm, while EngineRPM comes from the front wheels.
    /// </summary>
    public           virtual             void ShiftGears()  { 
		if(marchas && cambio == true)
 		{
			if(EngineRPM >= MaxEngineRPM){ 
				var newCurrentGear = CurrentGear; 
            			// Takes the lowest index whose ratio brings the rear wheel under
            			// MaxEngineRPM, not simply the next gear. Ratios {4,3,2} at 600 rpm give
            			// 2400, then 1800, so index 1; if none qualifies, the gear is kept.
            			for(int i=0;i < GearRatio.Length;i++) { 
					if(BackLeftWheel.rpm * GearRatio[i] < MaxEngineRPM){ 
						newCurrentGear = i; 
						break; 
					}
				} 
				
				CurrentGear = newCurrentGear; 
			} 
		}
		
		if(cambio == true){ 
			if(EngineRPM <= MinEngineRPM){ 
				var newCurrentGear = CurrentGear; 
				// Searches from the highest index down for the first ratio that lifts the rear
				// wheel above MinEngineRPM. Ratios {4,3,2} at 300 rpm with a minimum of 1100 give
				// 600, 900, then 1200, so index 0; if none qualifies, the gear is kept.
				for(var j=GearRatio.Length-1; j >= 0 ;j--) { 
					if(BackLeftWheel.rpm * GearRatio[j] > MinEngineRPM){ 
						newCurrentGear = j; 
						break; 
					}
				} 
				
				CurrentGear = newCurrentGear; 
			}
		} 
	}
	
	public           virtual             void OnGUI()
	{
		// Gear indices are shown 1-based.
		GUI.Label (new Rect (100, 50, 100, 20), "gear" + (CurrentGear + 1));
		GUI.Label (new Rect (100, 80, 100, 20), "V" + speed);
	
	}
	
	
}
