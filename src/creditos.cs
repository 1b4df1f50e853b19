/*
 * Button handlers that switch scenes by name via Application.LoadLevel.
 */
using UnityEngine;

public class creditos : MonoBehaviour {
	
	//CARGAR NIVEL
	public 	void  Continuarcredosf (){
		Application.LoadLevel("m1");
	}
	public 	void  Creditoson (){
		Application.LoadLevel("CREDITOS");
	}
}
