using UnityEngine;

/// <summary>
/// Trigger zone that cuts engine torque to 100 while the player's car (tag "coche") is inside
/// and sets it to 500 when it leaves.
/// </summary>
public class lados : MonoBehaviour {
  
	void OnTriggerEnter(Collider player) {
	if(player.tag=="coche")
	PlayerCar_Script.EngineTorque=100;
	}
	
	void OnTriggerExit(Collider player) {
	if(player.tag=="coche")
	PlayerCar_Script.EngineTorque=500;
	}
	
}
