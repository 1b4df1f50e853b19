using UnityEngine;

/// <summary>
/// Trigger zone that cuts engine torque to 100 while inside and sets it to 500 on exit.
/// </summary>
public class lados : MonoBehaviour {
  
	void OnTriggerEnter(Collider player) {
	PlayerCar_Script.EngineTorque=100;
	}
	
	void OnTriggerExit(Collider player) {
	PlayerCar_Script.EngineTorque=500;
	}
	
}
