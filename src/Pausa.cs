/*
 * Draws an immediate-mode pause menu. Two buttons switch the voice language that notas222 uses.
 * The "P" button freezes game time and opens a panel to pick one of three cameras, exit to the
 * "Niveles" scene or resume.
 */
using UnityEngine;

public class Pausa : MonoBehaviour {

/// <summary>
/// A boxed bool; while it is still null, Convert.ToBoolean reads it as false, so the panel starts
/// hidden.
/// </summary>
public	object LIB1;
public	Camera cam;
public	Camera cam1;
public	Camera cam3;
	// Use this for initialization
	void Start () {
		
cam1.enabled= false;
		cam.enabled= true;
		cam3.enabled= false;

		Time.timeScale=1;
	}
	
	void OnGUI() {
	
if(GUI.Button (new Rect(Screen.width/1.4f,Screen.height/22 + 45,80,80),"I")){	
notas222.espa = false;
}
if(GUI.Button (new Rect(Screen.width/1.6f,Screen.height/22 + 45,80,80),"E")){	
notas222.espa = true;
}	
	
if(GUI.Button (new Rect(Screen.width/1.2f,Screen.height/22 + 45,80,80),"P")){

LIB1=true;
// Pushing the next tick time far ahead stops salidacheck's real-time countdown, which
// Time.timeScale 0 alone would not halt.
salidacheck.Tiempo = 1000;
Time.timeScale=0;
}
	
if(System.Convert.ToBoolean(LIB1)){
if(GUI.Button (new Rect(Screen.width/4, Screen.height/2 -Screen.height/2.2f,Screen.width/6, Screen.height/4),"CAM1")){
		cam.enabled= true;
		cam1.enabled= false;
		cam3.enabled= false;	
}//Active Cam 1


if(GUI.Button (new Rect(Screen.width/4, Screen.height/2 -Screen.height/8,Screen.width/6, Screen.height/4),"CAM2")){
cam1.enabled= true;
		cam.enabled= false;
		cam3.enabled= false;	
}//Active Cam 2


if(GUI.Button (new Rect(Screen.width/4, Screen.height/2 +Screen.height/5,Screen.width/6, Screen.height/4),"CAM3")){
cam1.enabled= false;
		cam.enabled= false;
		cam3.enabled= true;		
}//Active Cam 3


if(GUI.Button (new Rect(Screen.width/2, Screen.height/2 +Screen.height/5,Screen.width/6, Screen.height/4),"EXIT"))		{
Application.LoadLevel("Niveles");
	Time.timeScale=1;
	salidacheck.Tiempo = 0;
	salidacheck.contador = 30;
}//Cargar Niveles


if(GUI.Button (new Rect(Screen.width/2, Screen.height/2 -Screen.height/2.2f,Screen.width/6, Screen.height/4),"RESUME"))		{

	Time.timeScale=1;
	// A tick time of 0 restarts the countdown, which drops by one on its next frame.
	salidacheck.Tiempo = 0;
	LIB1 = false;
}//Reanudamos el Juego
}	
	}
}
