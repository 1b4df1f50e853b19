/*
 * Runs a sideways carousel of six stage panels for the chosen rally. Each frame it re-fetches the
 * panels by name through Buscar and, only while SELERALLY.seleccionTramo is set, hides the side
 * buttons at either end and stores the centred panel in tramo after Siguiente3 has been pressed.
 * MoverD and MoverI slide all six panels 20 units and move selecTramo one step the other way, so
 * the index follows the panel at the centre.
 */
using UnityEngine;

public class SELECTRAMO : MonoBehaviour {
	public GameObject t1;
	public GameObject t2;
	public GameObject t3;
	public GameObject t4;
	public GameObject t5;
	public GameObject t6;
	public GameObject ss1;
	public GameObject ss2;
	public GameObject ss3;
	public GameObject ss4;
	public GameObject ss5;
	public GameObject ss6;
	public  int selecTramo;
	public  bool boton3;
	public  GameObject menuSRally;
	public  GameObject menuScoche;
	public  GameObject botonD;
	public  GameObject botonI;
	public GameObject tramo;
	public GameObject menuUsa;
	public GameObject menuJapon;
	public GameObject menuAustralia;
	public GameObject menuFinlandia;
	public GameObject menugB;
	
	// Use this for initialization
	public void  Start (){
		selecTramo = 0;
		boton3 = false;
		// Until Siguiente3 is pressed, tramo holds the inspector-assigned ss1, not the looked-up
		// t1.
		tramo = ss1;
	}

	public void  Buscar (){
		t1 = GameObject.Find("ss1");
		t2 = GameObject.Find("ss2");
		t3 = GameObject.Find("ss3");
		t4 = GameObject.Find("ss4");
		t5 = GameObject.Find("ss5");
		t6 = GameObject.Find("ss6");
		Debug.Log("kiee");
	}
	
	// Update is called once per frame
	public void  Update (){
		// Runs before the SELERALLY check, so t1–t6 are refreshed every frame whether or not stage
		// selection is active.
		Buscar ();
		//SELERALLY.selecRally = APUNTA CON CUAL DE LOS RALLIES ESTA EL JUGADOR
		if (SELERALLY.seleccionTramo){
			//TRAMOS USA
			if (t6.transform.position.x == 0)
				botonI.SetActive(false);
			else botonI.SetActive(true);
			if (t1.transform.position.x == 0)
				botonD.SetActive(false);
			else botonD.SetActive(true);
			// Once boton3 is true, tramo follows selecTramo every frame; an index outside 0–5
			// leaves tramo unchanged.
			if (selecTramo == 0 && boton3) tramo = t1;
			if (selecTramo == 1 && boton3) tramo = t2;
			if (selecTramo == 2 && boton3) tramo = t3;
			if (selecTramo == 3 && boton3) tramo = t4;
			if (selecTramo == 4 && boton3) tramo = t5;
			if (selecTramo == 5 && boton3) tramo = t6;
		}
	}
		
	//DERECHA-IZQUIERDA PARA EL MENU SELER
	public 	void  MoverD (){
		// If the panels sit 20 apart with t1 at x 0, five MoverI calls put t6 at 0 and selecTramo
		// at 5, which hides botonI; MoverD undoes one step.
		t1.transform.position += new Vector3(20, 0, 0);
		t2.transform.position += new Vector3(20, 0, 0);
		t3.transform.position += new Vector3(20, 0, 0);
		t4.transform.position += new Vector3(20, 0, 0);
		t5.transform.position += new Vector3(20, 0, 0);
		t6.transform.position += new Vector3(20, 0, 0);
		selecTramo --;
	}
	
	public void  MoverI (){
		t1.transform.position -= new Vector3(20, 0, 0);
		t2.transform.position -= new Vector3(20, 0, 0);
		t3.transform.position -= new Vector3(20, 0, 0);
		t4.transform.position -= new Vector3(20, 0, 0);
		t5.transform.position -= new Vector3(20, 0, 0);
		t6.transform.position -= new Vector3(20, 0, 0);
		selecTramo ++;
	}
	
	//SIGUIENTE
	public 	void  Siguiente3 (){
		// Nothing in this class sets boton3 back to false.
		boton3 = true;
	}
	
	//VOLVER
	public 	void  Volver2 (){
		menuScoche.SetActive(true);
		menuSRally.SetActive(false);
	}
}
