/*
 * Runs the five-panel rally carousel and hands over to the stage menu of the chosen country.
 * Update hides the side buttons at the ends and, once Siguiente2 has set boton2, maps selecRally
 * 0–4 to one of the five country objects in rally. Siguiente2 also raises the static
 * seleccionTramo flag that SELECTRAMO waits on, hides this menu and opens the matching country
 * menu through Lugares. Volver reverses that, and Volver1 returns to the car menu.
 */
using UnityEngine;

public class SELERALLY : MonoBehaviour {
	
	public  GameObject r1;
	public  GameObject r2;
	public  GameObject r3;
	public  GameObject r4;
	public  GameObject r5;

	public  GameObject usa;
	public  GameObject japon;
	public  GameObject australia;
	public  GameObject finlandia;
	public  GameObject gb;

	public  int selecRally;	//NUMERO DE SELECCION Y BOOLEANO
	public  bool boton2;
	public  GameObject menuSRally;	//OBJETOS/MENUS
	public  GameObject menuScoche;
	public  GameObject botonD;
	public  GameObject botonI;
	/// <summary>
	/// Static, so it is one value shared by every instance and read as SELERALLY.seleccionTramo;
	/// Start clears it and Siguiente2 sets it.
	/// </summary>
	[System.NonSerialized]
	public  static bool seleccionTramo;
	public GameObject rally;

	public GameObject menuUsa;
	public GameObject menuJapon;
	public GameObject menuAustralia;
	public GameObject menuFinlandia;
	public GameObject menugB;

	// Use this for initialization
	public void  Start (){
		selecRally = 0;
		boton2 = false;
		// Default pick before Siguiente2, matching selecRally 0.
		rally = usa;
		seleccionTramo = false;
	}

	// Update is called once per frame
	public void  Update (){
		//SUPEREFICIALES
		if (r5.transform.position.x == 0)
			botonI.SetActive(false);
		else botonI.SetActive(true);
		if (r1.transform.position.x == 0)
			botonD.SetActive(false);
		else botonD.SetActive(true);
		//SELECCION SUPER FEA
		if (selecRally == 0 && boton2) rally = usa;
		// For example, two MoverI presses give selecRally 2, so rally becomes australia.
		if (selecRally == 1 && boton2) rally = japon;
		if (selecRally == 2 && boton2) rally = australia;
		if (selecRally == 3 && boton2) rally = finlandia;
		if (selecRally == 4 && boton2) rally = gb;
	}

	//DERECHA-IZQUIERDA PARA EL MENU DEL SELECTRAMO
	public 	void  MoverD (){

		// Moving panels right means the previous rally is centred, hence the decrement.
		r1.transform.position += new Vector3(20, 0, 0);
		r2.transform.position += new Vector3(20, 0, 0);
		r3.transform.position += new Vector3(20, 0, 0);
		r4.transform.position += new Vector3(20, 0, 0);
		r5.transform.position += new Vector3(20, 0, 0);
		selecRally --;
	}
	
	public void  MoverI (){
		r1.transform.position -= new Vector3(20, 0, 0);
		r2.transform.position -= new Vector3(20, 0, 0);
		r3.transform.position -= new Vector3(20, 0, 0);
		r4.transform.position -= new Vector3(20, 0, 0);
		r5.transform.position -= new Vector3(20, 0, 0);
		selecRally ++;
	}
	
	//SIGUIENTE
	public 	void  Siguiente2 (){
		boton2 = true;
		// Setting this before Lugares lets SELECTRAMO start handling its stage carousel on the
		// next frame.
		seleccionTramo = true;
		menuSRally.SetActive(false);
		Lugares();
	}

	public 	void 	Lugares(){


		// Only one country menu opens, chosen by selecRally; a value outside 0–4 opens none.
		if(selecRally == 0)
			menuUsa.SetActive(true);
		if(selecRally == 1)
			menuJapon.SetActive(true);
		if(selecRally == 2)
			menuAustralia.SetActive(true);
		if(selecRally == 3)
			menuFinlandia.SetActive(true);
		if(selecRally == 4)
			menugB.SetActive(true);



	
	}
	
	//VOLVER
	public 	void  Volver (){
		// Closes all five country menus whichever was open; seleccionTramo and boton2 keep their
		// values.
		menuSRally.SetActive(true);
		menuUsa.SetActive(false);
		menuJapon.SetActive(false);
		menuAustralia.SetActive(false);
		menuFinlandia.SetActive(false);
		menugB.SetActive(false);

	}
	//VOLVER2
	public 	void 	Volver1(){
		// Same menu swap as SELECTRAMO.Volver2.
		menuScoche.SetActive(true);
		menuSRally.SetActive(false);
	}
}
