/*
 * Drives a four-wheel car from on-screen touch pedals or device tilt through four WheelColliders.
 * Awake places the car on the "posicionSalida" object and picks a control layout saved in
 * PlayerPrefs, and Start resets or loads the fault values according to choques.campeonato. Each
 * Update then sets grip, steering, pedal input, engine RPM, gear (through ShiftGears), wheel
 * torque, brakes and sounds, in that order. Many public static fields (salida, fin,
 * frenoautomatico, cotroles, senalAtras and others) are the state that other scripts read or set
 * between frames.
 */
using System;
using UnityEngine;

[System.Serializable]
public class controldecoche : MonoBehaviour
{

	/// <summary>
	/// Read from PlayerPrefs in CargarControles; only the value 1 makes the saved button size and
	/// position for that layout apply.
	/// </summary>
	public int controlesMOdificados1;
	public int controlesMOdificados2;
	[System.NonSerialized]
	public static bool senalAtras;
	public int anguloC;
	public bool cancelarSenal;
	[System.NonSerialized]
	public static int falloM;
	[System.NonSerialized]
	public static int falloR;
	[System.NonSerialized]
	public static int falloE;
	[System.NonSerialized]
	public static int falloA;
	/// <summary>
	/// Control mode, 0 or 1, stored under "Controles"; Cmas toggles it between the two.
	/// </summary>
	public int contmas;
	[System.NonSerialized]
	public static int cotroles;
	public WheelCollider rueda1;
	public WheelCollider rueda2;
	public WheelCollider rueda3;
	public WheelCollider rueda4;
	public GUITexture gas;
	public GUITexture freno;
	public GUITexture frenoMano;
	public Vector3 direccion;
	public GUITexture flechaiz;
	public GUITexture flechadere;
	[System.NonSerialized]
	public static float speed;
	[System.NonSerialized]
	public static int motorInput;
	public float brakePower;
	public float fuerzafreno= 100;
	/// <summary>
	/// Set to 200 while the handbrake button is held; it adds to rear brake torque and cuts rear
	/// drive torque.
	/// </summary>
	public float handbrake;
	public float[] GearRatio;
	public int CurrentGear;
	[System.NonSerialized]
	public static int marchaAdelate;
	private float EngineTorque;
	public float EngineTorque2 = 500f;
	public float MaxEngineRPM = 2000f;
	public float MinEngineRPM = 1100f;
	public float EngineRPM;
	public float EngineRPM2;
	/// <summary>
	/// Average rpm of rueda3 and rueda4; drives the RPM of gears 2 to 5 and every gear choice in
	/// ShiftGears.
	/// </summary>
	public float giroMedio;
	public int maxgiroTotal= 2500;
	public int mingiroTotal = -300;
	public float angulo;
	/// <summary>
	/// Grip lost with speed, speed*4/divisor: at speed 100 and divisor 100000 it is 0.004, taken
	/// from the base stiffness of 0.015 and 0.1.
	/// </summary>
	public float derrape;
	public int divisor = 100000;
	public bool marchas;
	public float torqueTotal;
	public int corte;
	public int tempocorte = 30;
	public int cortemax=15;
	public int cortemin=15;
	public float pichmax= 1.2f;
	public int vmax;
	public AudioSource marcha1;
	public AudioSource marcha2;
	public AudioSource corteS;
	public AudioSource sMotor;
	public float agarreLineal;
	public float agarreLateral;
	public Transform centerOfMass;
	public Renderer lucesfr;
	public GameObject defensaT;
	[System.NonSerialized]
	public static bool lucesfalso;
	[System.NonSerialized]
	public static bool girosped;
	public GameObject pedales;
	public GameObject pedales2;
	public GameObject inicioP;

	[System.NonSerialized]
	public static bool salida;
	[System.NonSerialized]
	public static int cuetavueltas;
	[System.NonSerialized]
	public static bool adelante;
	[System.NonSerialized]
	public static float frenoautomatico;
	[System.NonSerialized]
	public static bool fin;
	/// <summary>
	/// Cast before division, so it is an integer: a velocity of 22.7 gives 22/4 = 5, and the arrows
	/// steer 20 degrees instead of 25.
	/// </summary>
	public int anguloresta;

	/// <summary>
	/// Vector3 is a struct and transform properties return copies, so one component is changed on a
	/// copy that the caller assigns back.
	/// </summary>
	private static Vector3 ConX(Vector3 v, float valor){
		v.x = valor;
		return v;
	}

	private static Vector3 ConY(Vector3 v, float valor){
		v.y = valor;
		return v;
	}

	private static Vector3 ConZ(Vector3 v, float valor){
		v.z = valor;
		return v;
	}

	/// <summary>
	/// WheelFrictionCurve is a struct, so the curve is read, changed and written back; changing it
	/// in place would not reach the wheel.
	/// </summary>
	private static void FijarAgarreLateral(WheelCollider rueda, float rigidez){
		WheelFrictionCurve curva = rueda.sidewaysFriction;
		curva.stiffness = rigidez;
		rueda.sidewaysFriction = curva;
	}

	private static void FijarAgarreLineal(WheelCollider rueda, float rigidez){
		WheelFrictionCurve curva = rueda.forwardFriction;
		curva.stiffness = rigidez;
		rueda.forwardFriction = curva;
	}
	
	public virtual void  Awake (){	
		pedales = GameObject.Find("pedales");
		pedales2 = GameObject.Find("pedales2");
		// The saved mode must be loaded before Controles runs, and both pedal objects must already
		// be found.
		contmas=PlayerPrefs.GetInt("Controles");
		Controles();	
		inicioP = GameObject.Find("posicionSalida");
		gameObject.transform.position=ConX(gameObject.transform.position, inicioP.gameObject.transform.position.x);
		gameObject.transform.position=ConY(gameObject.transform.position, inicioP.gameObject.transform.position.y);
		gameObject.transform.position=ConZ(gameObject.transform.position, inicioP.gameObject.transform.position.z);
		Quaternion rotacion = gameObject.transform.rotation;
		// Only the yaw is taken from the start marker; the car keeps its own pitch and roll.
		rotacion.eulerAngles=ConY(rotacion.eulerAngles, inicioP.gameObject.transform.rotation.eulerAngles.y);
		gameObject.transform.rotation = rotacion;
	}

	public virtual void  Start (){
		
		agarreLateral=0.015f;
		agarreLineal=0.1f;			
		// Undoes any pause left from a previous scene.
		Time.timeScale=1;
		// Championship mode 1 carries faults over from PlayerPrefs, 0 and 4 clear them, and 2
		// clears them only on the listed levels; any other value keeps the static values from
		// before.
		if(choques.campeonato==1){
			falloM = PlayerPrefs.GetInt("FalloM");
			falloR = PlayerPrefs.GetInt("FalloR");
			falloE = PlayerPrefs.GetInt("FalloE");
			falloA = PlayerPrefs.GetInt("FalloA");			
		}
		
		if(choques.campeonato==0 || choques.campeonato==4){
			falloM = 0;
			falloR = 0;
			falloE = 0;
			falloA = 0;			
		}
		if(choques.campeonato==2) if(Application.loadedLevelName=="T1" || Application.loadedLevelName=="JT1" || Application.loadedLevelName=="AT1" || Application.loadedLevelName=="FT1" || Application.loadedLevelName=="GT1"){
			falloM = 0;
			falloR = 0;
			falloE = 0;
			falloA = 0;			 
		}		
		
		fin=false;
		frenoautomatico=0;
		salida=true;
		lucesfalso=true;
		SetupCenterOfMass();
		corteS.enabled=false;		
		lucesfr.enabled=false;
		AudioListener.pause=false;				
	}

	public virtual void  SetupCenterOfMass (){
		// Rigidbody.centerOfMass is in the car's local space, which a child marker's localPosition
		// matches.
		if (centerOfMass!=null) GetComponent<Rigidbody>().centerOfMass = centerOfMass.localPosition;
	}

	public virtual void  Update (){
		if(senalAtras)CalcularAngulo();

		// Once yaw differs from the angle saved in CalcularAngulo by 130 degrees or more, either way
		// and across 0/360, the texture is hidden and the check stops.
		if(cancelarSenal) if(Mathf.Abs(Mathf.DeltaAngle(anguloC, gameObject.transform.rotation.eulerAngles.y))>=130){
			instanciarprefab.texturai=false;
			cancelarSenal=false;
		}

		// Integer division: faults adding up to 25 give the rear wheels angles of 2 and -2.
		rueda3.steerAngle=(falloR+falloE)/10;
		rueda4.steerAngle=((falloR+falloE)*-1)/10;
		 	
		if(cotroles==1){
			Cmas();
			cotroles=0;			
		}
		// Brake lights follow the brake value left from last frame, before this frame's touches
		// are read.
		if(brakePower>=10 || frenoautomatico >= 10){
			lucesfr.enabled=true;
			if(fin){
				pedales.SetActive(false);
				pedales2.SetActive(false);
			}
		}else lucesfr.enabled=false;		
			
		marchaAdelate=CurrentGear+1;
		cuetavueltas=(int)(sMotor.pitch*200);

		// Drag grows with speed: at 20 m/s both drag values are 0.1.
		GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / 200;
		GetComponent<Rigidbody>().angularDrag=GetComponent<Rigidbody>().velocity.magnitude / 200;
		angulo=rueda1.steerAngle;
		derrape=speed*4/divisor;
		marchas=true;
		torqueTotal=rueda1.motorTorque;

		// && binds before ||, so smoke shows when the cut sound plays below speed 60, or when
		// pitch is 1 or more below speed 30.
		if(corteS.enabled && speed<60 || sMotor.pitch >= 1 && speed<30)controlRuedas.humo=true;
		else controlRuedas.humo=false;
		
		
		// Above 5 either way grip is the base minus derrape, below 4 it is full grip of 1; between
		// 4 and 5 the last setting is kept, so grip does not flicker at one threshold.
		if (!salida){
			if(speed>5 || speed < -5){
				FijarAgarreLateral(rueda3, agarreLateral-derrape);
				FijarAgarreLineal(rueda3, agarreLineal-derrape);
				FijarAgarreLateral(rueda1, agarreLateral-derrape);
				FijarAgarreLineal(rueda1, agarreLineal-derrape);
				FijarAgarreLateral(rueda4, agarreLateral-derrape);
				FijarAgarreLineal(rueda4, agarreLineal-derrape);
				FijarAgarreLateral(rueda2, agarreLateral-derrape);
				FijarAgarreLineal(rueda2, agarreLineal-derrape);	
			}else if(speed<4 && speed > -4){
				FijarAgarreLateral(rueda3, 1);
				FijarAgarreLineal(rueda3, 1);
				FijarAgarreLateral(rueda1, 1);
				FijarAgarreLineal(rueda1, 1);
				FijarAgarreLateral(rueda4, 1);
				FijarAgarreLineal(rueda4, 1);
				FijarAgarreLateral(rueda2, 1);
				FijarAgarreLineal(rueda2, 1);
			}
					              
		}else if(salida)	if(motorInput==1 || motorInput==-1){
				FijarAgarreLateral(rueda3, 0);
				FijarAgarreLineal(rueda3, 0);
				FijarAgarreLateral(rueda1, 0);
				FijarAgarreLineal(rueda1, 0);
				FijarAgarreLateral(rueda4, 0);
				FijarAgarreLineal(rueda4, 0);
				FijarAgarreLateral(rueda2, 0);
				FijarAgarreLineal(rueda2, 0);	
			}else{
				FijarAgarreLateral(rueda3, 0);
				FijarAgarreLineal(rueda3, 0);
				FijarAgarreLateral(rueda1, 0);
				FijarAgarreLineal(rueda1, 0.00001f);
				FijarAgarreLateral(rueda4, 0);
				FijarAgarreLineal(rueda4, 0);
				FijarAgarreLateral(rueda2, 0);
				FijarAgarreLineal(rueda2, 0.00001f);		
			}
		
		// The else belongs to the inner if, so neither steering mode runs while salida is true.
		if(salida==false) if(girosped == true){
			direccion = Input.acceleration;
			direccion.Normalize();
			// The tilt vector is normalized, so its x part is at most 1 and steering stays within
			// ±25 degrees.
			rueda1.steerAngle=direccion.x*25;
			rueda2.steerAngle=direccion.x*25;
		}else if(girosped==false){
			Touch[] touches = Input.touches;
			for (int i = 0, l = touches.Length; i < l; i++) {
			    // Only stationary touches on an arrow steer; a touch that ends anywhere on screen
			    // centres the wheels, because that check only tests that the arrow exists.
			    if (touches[i].phase == TouchPhase.Stationary && flechaiz.HitTest(touches[i].position)) {
					rueda1.steerAngle=-25+anguloresta;
					rueda2.steerAngle=-25+anguloresta;
			    } else if (touches[i].phase == TouchPhase.Ended && flechaiz != null) {
					rueda1.steerAngle=0;
					rueda2.steerAngle=0;
			    }
			if (touches[i].phase == TouchPhase.Stationary && flechadere.HitTest(touches[i].position)) {
					rueda1.steerAngle=25-anguloresta;
					rueda2.steerAngle=25-anguloresta;
			    } else if (touches[i].phase == TouchPhase.Ended && flechadere != null) {
					rueda1.steerAngle=0;
					rueda2.steerAngle=0;
			    }
			}
		}
		
		anguloresta=(int)GetComponent<Rigidbody>().velocity.magnitude/4;
		speed=GetComponent<Rigidbody>().velocity.magnitude*4;
		Touch[] touches1 = Input.touches;
		// Within one touch, the gas, brake and handbrake checks run in order. A touch that ends
		// anywhere resets each pedal: motor input 0, brake 5 and handbrake off.
		for (int i1 = 0, l1 = touches1.Length; i1 < l1; i1++) {
		    if (touches1[i1].phase == TouchPhase.Stationary && gas.HitTest(touches1[i1].position)) {
		        motorInput=1;
				brakePower=0;
		    } else if (touches1[i1].phase == TouchPhase.Ended && gas != null) {
		        motorInput=0;
				brakePower=5;
		    }
		    if (touches1[i1].phase == TouchPhase.Stationary && freno.HitTest(touches1[i1].position)) {
				if(speed>40){
					FijarAgarreLateral(rueda3, agarreLateral-derrape-0.0005f);
					FijarAgarreLateral(rueda4, agarreLateral-derrape-0.0005f);			
				}
				// EngineRPM is still last frame's value here: at 1 or more the brake pedal brakes;
				// otherwise it selects reverse with motorInput -1.
				if(EngineRPM>= 1){
					brakePower=fuerzafreno;
					motorInput=0;
					if(lucesfalso==true)lucesfr.enabled=true;
					else if(lucesfalso==false)lucesfr.enabled=false;				
				}else if(EngineRPM<= 1) 
				{
					motorInput=-1;
					brakePower=5;
					lucesfr.enabled=false;				
				}
		    } else if (touches1[i1].phase == TouchPhase.Ended && freno != null) {
		        motorInput=0;
				brakePower=5;
				lucesfr.enabled=false;				
		    }
		    if (touches1[i1].phase == TouchPhase.Stationary && frenoMano.HitTest(touches1[i1].position)) {
				handbrake=200;
				controlRuedas.rfrenomano=true;
				// Below speed 20 the rear wheels get almost no grip; above 20 they get the normal
				// grip; at exactly 20 neither branch runs.
				if(speed<20){
					FijarAgarreLateral(rueda3, 0.001f);
					FijarAgarreLineal(rueda3, 0.001f);
					FijarAgarreLateral(rueda4, 0.001f);
					FijarAgarreLineal(rueda4, 0.001f);				
				}else if(speed>20){
					FijarAgarreLateral(rueda3, agarreLateral-derrape);
					FijarAgarreLineal(rueda3, agarreLineal-derrape);
					FijarAgarreLateral(rueda4, agarreLateral-derrape);
					FijarAgarreLineal(rueda4, agarreLineal-derrape);				
				}
		    } else if (touches1[i1].phase == TouchPhase.Ended && frenoMano != null) {
				handbrake=0;
				controlRuedas.rfrenomano=false;
				FijarAgarreLateral(rueda3, agarreLateral-derrape);
				FijarAgarreLineal(rueda3, agarreLineal-derrape);
				FijarAgarreLateral(rueda4, agarreLateral-derrape);
				FijarAgarreLineal(rueda4, agarreLineal-derrape);						
			}
		
		}
	
		giroMedio=(rueda3.rpm+rueda4.rpm)/2;
		

		// In gears 3 to 5 torque falls with speed: 500 - falloM - 100*1.8 gives 320 at speed 100
		// with no faults.
		if(CurrentGear==3 || CurrentGear==4 || CurrentGear==5){
		EngineTorque=EngineTorque2 - falloM - speed*1.8f;	
		}else EngineTorque=EngineTorque2-(falloM+falloA);
		// Gears 0 and 1 take RPM from controlRuedas.rotacionTotal, gears 2 to 5 from the rear
		// average; any other gear keeps last frame's RPM.
		if(CurrentGear==0 || CurrentGear==1)EngineRPM=controlRuedas.rotacionTotal *  GearRatio[CurrentGear];
		else if(CurrentGear==2 || CurrentGear==3 || CurrentGear==4 || CurrentGear==5)EngineRPM = giroMedio * GearRatio[CurrentGear];
		ShiftGears();

		// An RPM of 2000 gives pitch 1.2, the default pichmax, so in gears 0 and 1 the rev-limit
		// sound takes over from that point.
		sMotor.pitch=Mathf.Abs(EngineRPM /2000)+0.2f;
		if(sMotor.pitch >= pichmax) if(CurrentGear==0 || CurrentGear==1){
			sMotor.enabled=false;
			corteS.enabled=true;
		}

		if(sMotor.pitch < pichmax){
			sMotor.enabled=true;
			corteS.enabled=false;			
		}

		// Exactly 0 RPM counts as forward. adelante becomes false only at -3 or below, so between
		// -3 and 0 it keeps its last value.
		if(EngineRPM >=0){
			adelante=true;
			if(giroMedio <= maxgiroTotal){
				// Torque per wheel is EngineTorque / ratio * input: 500 with ratio 2 and input 1
				// gives 250. It is cut to zero once rear rpm reaches maxgiroTotal.
				rueda1.motorTorque = EngineTorque/GearRatio[CurrentGear]*motorInput ; 
				rueda2.motorTorque = EngineTorque/GearRatio[CurrentGear]*motorInput ;
				if(handbrake==0){					
					rueda3.motorTorque = EngineTorque /GearRatio[CurrentGear]* motorInput;
					rueda4.motorTorque = EngineTorque/GearRatio[CurrentGear]* motorInput;
				}
				else if(handbrake >=10){					
					rueda3.motorTorque = 0;
					rueda4.motorTorque = 0;
				}
			}else if(giroMedio >= maxgiroTotal){
				rueda1.motorTorque = 0 ; 
				rueda2.motorTorque = 0 ;
				rueda3.motorTorque = 0;
				rueda4.motorTorque = 0;
			}
		}else if(EngineRPM <= 0){
			if(EngineRPM <= -3)adelante=false;
			if(giroMedio >= mingiroTotal){
				rueda1.motorTorque = EngineTorque/GearRatio[CurrentGear]*motorInput ; 
				rueda2.motorTorque = EngineTorque/GearRatio[CurrentGear]*motorInput ;
				if(handbrake==0){					
					rueda3.motorTorque = EngineTorque /GearRatio[CurrentGear]* motorInput;
					rueda4.motorTorque = EngineTorque/GearRatio[CurrentGear]* motorInput;
				}
				else if(handbrake >=10){					
					rueda3.motorTorque = 0;
					rueda4.motorTorque = 0;
				}				
			}else if(giroMedio <= mingiroTotal){
				rueda1.motorTorque = 0 ; 
				rueda2.motorTorque = 0 ;
				rueda3.motorTorque = 0;
				rueda4.motorTorque = 0;
			}
		}
	
		// Runs after the torque step, so a finished race always overrides it.
		if(fin){
			motorInput=0;
			rueda1.motorTorque = 0 ; 
			rueda2.motorTorque = 0 ;
			rueda3.motorTorque = 0;
			rueda4.motorTorque = 0;
			FijarAgarreLateral(rueda3, 0.015f);
			FijarAgarreLineal(rueda3, 0.1f);
			FijarAgarreLateral(rueda1, 0.015f);
			FijarAgarreLineal(rueda1, 0.1f);
			FijarAgarreLateral(rueda4, 0.015f);
			FijarAgarreLineal(rueda4, 0.1f);
			FijarAgarreLateral(rueda2, 0.015f);
			FijarAgarreLineal(rueda2, 0.1f);			
		}	 
		if(frenoautomatico >= 10)if(speed>40){
			FijarAgarreLateral(rueda3, agarreLateral-derrape-0.001f);
			FijarAgarreLateral(rueda4, agarreLateral-derrape-0.001f);			
		}
		// Rear wheels also carry the handbrake, so only they lock when it is held.
		rueda1.brakeTorque = brakePower+frenoautomatico;
		rueda2.brakeTorque = brakePower+frenoautomatico;
		rueda3.brakeTorque = brakePower + handbrake+frenoautomatico;
		rueda4.brakeTorque = brakePower  + handbrake+frenoautomatico;

		// Odd gears play marcha1, and gears 0, 2 and 4 play marcha2.
		if(CurrentGear==1 || CurrentGear==3 || CurrentGear==5)marcha1.enabled=true;
		else marcha1.enabled=false;
		
		if(CurrentGear==0 || CurrentGear==2 || CurrentGear==4)marcha2.enabled=true;
		else marcha2.enabled=false;
	}

	/// <summary>
	/// Upshift: when RPM reaches the maximum, the lowest gear whose ratio times giroMedio stays
	/// under it is chosen. With ratios {4,3,2} and giroMedio 600 that is gear 1 (1800). If none
	/// fits, the gear stays.
	/// </summary>
	public virtual void  ShiftGears (){
		if(salida == false){
	    int AppropriateGear;
	    if ( EngineRPM >= MaxEngineRPM ) {
	    	if(marchas){
				AppropriateGear = CurrentGear;
				for ( int i = 0; i < GearRatio.Length; i ++ ) {
					if (giroMedio * GearRatio[i] < MaxEngineRPM ) {
						AppropriateGear = i;
						break;
					}
				}
	
				CurrentGear = AppropriateGear;
			}	    	
	    }
	
	    // Downshift scans from the highest gear: with ratios {4,3,2}, giroMedio 400 and minimum
	    // 1100, gear 2 gives 800, so gear 1 (1200) is chosen.
	    if ( EngineRPM <= MinEngineRPM ) {
			 AppropriateGear = CurrentGear;
	
	        for ( int j = GearRatio.Length-1; j >= 0; j -- ) {
	            if ( giroMedio * GearRatio[j] > MinEngineRPM ) {
	                AppropriateGear = j;
	                break;
	            }
	        }	
			CurrentGear = AppropriateGear;
	    }
		}
	}
	/// <summary>
	/// Toggles between 0 and 1, saves the mode, and rebuilds the layout at once.
	/// </summary>
	public virtual void  Cmas (){
		contmas=contmas+1;
		if(contmas>=2)contmas=0;
		
		PlayerPrefs.SetInt("Controles",contmas);
		Controles();
	}
	
	public virtual void  Controles (){
		// Values other than 0 and 1 leave girosped as it was.
		if(contmas==1)girosped=true;
		if(contmas==0)girosped=false;
		if(girosped){
			pedales.SetActive(true);
			pedales2.SetActive(false);
			// Tilt mode does not fetch the arrow buttons, so flechaiz and flechadere keep their
			// earlier references.
			gas = GameObject.Find("Acelera").guiTexture;
			freno = GameObject.Find("Atras").guiTexture;
			frenoMano = GameObject.Find("frman").guiTexture;
			CargarControles();
			Pedaleracontrol.cambiarSi=true;
		} else if(girosped==false){
			pedales.SetActive(false);
			pedales2.SetActive(true);
			gas = GameObject.Find("Acelera2").guiTexture;
			freno = GameObject.Find("Atras2").guiTexture;
			frenoMano = GameObject.Find("frman2").guiTexture;
			flechaiz = GameObject.Find("fiz").guiTexture;
			flechadere = GameObject.Find("fdere").guiTexture;
			CargarControles();
			Pedaleracontrol.cambiarSi=true;
		} 
	}

	public virtual void  CalcularAngulo (){
		// Yaw is cut to whole degrees before it is stored.
		anguloC=(int)gameObject.transform.rotation.eulerAngles.y;	
		senalAtras=false;
		cancelarSenal=true;			
	}
	
	public virtual void  CargarControles (){
		controlesMOdificados1=PlayerPrefs.GetInt("ControlesMOdificados1");
		controlesMOdificados2=PlayerPrefs.GetInt("ControlesMOdificados2");
		// PlayerPrefs.GetFloat returns 0 for a missing key. Only x and y are set, so each button's
		// z stays as it was. A GUITexture's position is in viewport units.
		if(girosped && controlesMOdificados1==1){
			gas.transform.localScale=ConX(gas.transform.localScale, PlayerPrefs.GetFloat("GAS1Scala"));
			gas.transform.localScale=ConY(gas.transform.localScale, PlayerPrefs.GetFloat("GAS1Scalay"));
			
			gas.transform.position=ConX(gas.transform.position, PlayerPrefs.GetFloat("GAS1X"));
			gas.transform.position=ConY(gas.transform.position, PlayerPrefs.GetFloat("GAS1Y"));
			
			freno.transform.localScale=ConX(freno.transform.localScale, PlayerPrefs.GetFloat("FRENO1Scala"));
			freno.transform.localScale=ConY(freno.transform.localScale, PlayerPrefs.GetFloat("FRENO1Scalay"));
			
			freno.transform.position=ConX(freno.transform.position, PlayerPrefs.GetFloat("FRENO1X"));
			freno.transform.position=ConY(freno.transform.position, PlayerPrefs.GetFloat("FRENO1Y"));
			
			frenoMano.transform.localScale=ConX(frenoMano.transform.localScale, PlayerPrefs.GetFloat("FRENOMano1Scala"));
			frenoMano.transform.localScale=ConY(frenoMano.transform.localScale, PlayerPrefs.GetFloat("FRENOMano1Scalay"));
			
			frenoMano.transform.position=ConX(frenoMano.transform.position, PlayerPrefs.GetFloat("FRENOMANO1X"));
			frenoMano.transform.position=ConY(frenoMano.transform.position, PlayerPrefs.GetFloat("FRENOMANO1Y"));
		}else if(girosped==false && controlesMOdificados2==1){
			gas.transform.localScale=ConX(gas.transform.localScale, PlayerPrefs.GetFloat("GAS2Scala"));
			gas.transform.localScale=ConY(gas.transform.localScale, PlayerPrefs.GetFloat("GAS2Scalay"));
			
			gas.transform.position=ConX(gas.transform.position, PlayerPrefs.GetFloat("GAS2X"));
			gas.transform.position=ConY(gas.transform.position, PlayerPrefs.GetFloat("GAS2Y"));
			
			freno.transform.localScale=ConX(freno.transform.localScale, PlayerPrefs.GetFloat("FRENO2Scala"));
			freno.transform.localScale=ConY(freno.transform.localScale, PlayerPrefs.GetFloat("FRENO2Scalay"));
			
			freno.transform.position=ConX(freno.transform.position, PlayerPrefs.GetFloat("FRENO2X"));
			freno.transform.position=ConY(freno.transform.position, PlayerPrefs.GetFloat("FRENO2Y"));
			
			frenoMano.transform.localScale=ConX(frenoMano.transform.localScale, PlayerPrefs.GetFloat("FRENOMano2Scala"));
			frenoMano.transform.localScale=ConY(frenoMano.transform.localScale, PlayerPrefs.GetFloat("FRENOMano2Scalay"));
			
			frenoMano.transform.position=ConX(frenoMano.transform.position, PlayerPrefs.GetFloat("FRENOMANO2X"));
			frenoMano.transform.position=ConY(frenoMano.transform.position, PlayerPrefs.GetFloat("FRENOMANO2Y"));

			flechaiz.transform.localScale=ConX(flechaiz.transform.localScale, PlayerPrefs.GetFloat("IZQScala"));
			flechaiz.transform.localScale=ConY(flechaiz.transform.localScale, PlayerPrefs.GetFloat("IZQScalay"));

			flechaiz.transform.position=ConX(flechaiz.transform.position, PlayerPrefs.GetFloat("IZQX"));
			flechaiz.transform.position=ConY(flechaiz.transform.position, PlayerPrefs.GetFloat("IZQY"));

			flechadere.transform.localScale=ConX(flechadere.transform.localScale, PlayerPrefs.GetFloat("DEREScala"));
			flechadere.transform.localScale=ConY(flechadere.transform.localScale, PlayerPrefs.GetFloat("DEREScalay"));

			flechadere.transform.position=ConX(flechadere.transform.position, PlayerPrefs.GetFloat("DEREX"));
			flechadere.transform.position=ConY(flechadere.transform.position, PlayerPrefs.GetFloat("DEREY"));			
		}
	}	
}
