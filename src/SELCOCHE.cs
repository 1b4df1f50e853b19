/*
 * Runs a car selection carousel: twelve display objects, c1 to c12, slide together by 20 units
 * along x on each arrow press, while selecCoche tracks the current slot. Update hides the right
 * arrow when the first object sits at x 0 and the left arrow when the last one does. Once
 * Siguiente has set boton, Update also maps selecCoche to one of twelve car objects and stores it
 * in coche. Siguiente also swaps the car menu for the rally menu.
 */
using UnityEngine;

[System.Serializable]
public class SELCOCHE : MonoBehaviour {

   /// <summary>
   /// Carousel items that MoverD and MoverI shift as one group.
   /// </summary>
   public GameObject c1, c2, c3, c4, c5, c6, c7, c8, c9, c10, c11, c12;
   public GameObject polo, citroen, fordF, mini, subaru06, evo6, ford2, sunbaru00, evo9, delta, peugeot205, audis1;
	/// <summary>
	/// Index of the chosen car; 0–11 map to cars. MoverI raises it, MoverD lowers it, and neither
	/// clamps it.
	/// </summary>
	public int selecCoche;
	/// <summary>
	/// Stays false until Siguiente runs, so coche keeps its Start value of polo while the player is
	/// still browsing.
	/// </summary>
	public bool boton;
	public GameObject menuScoche;
	public GameObject menuSRally;
	public GameObject botonD;
	public GameObject botonI;
	public GameObject coche;
    	
	
	void Start () 
	{
		selecCoche = 0;
	    boton = false;
		coche = polo;
	
	}

	/// <summary>
	/// Arrow visibility uses exact float equality, so it depends on x values landing exactly on 0
	/// through the 20-unit steps. Example: after Start, two MoverI calls give selecCoche 2, and
	/// after Siguiente the next frame sets coche to fordF; index values outside 0–11 leave coche
	/// unchanged.
	/// </summary>
	void Update ()
	{
		if (c12.transform.position.x == 0) botonI.SetActive(false);
		else botonI.SetActive(true);
		
		if (c1.transform.position.x == 0) botonD.SetActive(false);
		else botonD.SetActive(true);
		
		if (selecCoche == 0 && boton == true) coche=polo;
		if (selecCoche == 1 && boton == true) coche=citroen;
		if (selecCoche == 2 && boton == true) coche=fordF;
		if (selecCoche == 3 && boton == true) coche=mini;
		if (selecCoche == 4 && boton == true) coche=subaru06;
		if (selecCoche == 5 && boton == true) coche=evo6;
		if (selecCoche == 6 && boton == true) coche=ford2;
		if (selecCoche == 7 && boton == true) coche=sunbaru00;
		if (selecCoche == 8 && boton == true) coche=evo9;
		if (selecCoche == 9 && boton == true) coche=delta;
		if (selecCoche == 10 && boton == true) coche=peugeot205;
		if (selecCoche == 11 && boton == true) coche=audis1;
	}
	
	/// <summary>
	/// Shifts every item 20 units right and steps the index back by one; only the hidden botonD
	/// keeps it from moving past the first item.
	/// </summary>
	public void MoverD() {
		c1.transform.position = new Vector3(c1.transform.position.x+20, c1.transform.position.y, c1.transform.position.z);
		c2.transform.position = new Vector3(c2.transform.position.x+20, c2.transform.position.y, c2.transform.position.z);
		c3.transform.position = new Vector3(c3.transform.position.x+20, c3.transform.position.y, c3.transform.position.z);
		c4.transform.position = new Vector3(c4.transform.position.x+20, c4.transform.position.y, c4.transform.position.z);
		c5.transform.position = new Vector3(c5.transform.position.x+20, c5.transform.position.y, c5.transform.position.z);
		c6.transform.position = new Vector3(c6.transform.position.x+20, c6.transform.position.y, c6.transform.position.z);
		c7.transform.position = new Vector3(c7.transform.position.x+20, c7.transform.position.y, c7.transform.position.z);
		c8.transform.position = new Vector3(c8.transform.position.x+20, c8.transform.position.y, c8.transform.position.z);
		c9.transform.position = new Vector3(c9.transform.position.x+20, c9.transform.position.y, c9.transform.position.z);
		c10.transform.position = new Vector3(c10.transform.position.x+20, c10.transform.position.y, c10.transform.position.z);
		c11.transform.position = new Vector3(c11.transform.position.x+20, c11.transform.position.y, c11.transform.position.z);
		c12.transform.position = new Vector3(c12.transform.position.x+20, c12.transform.position.y, c12.transform.position.z);
		selecCoche=selecCoche-1;
		
	}
	
	/// <summary>
	/// Mirror of MoverD: shifts every item 20 units left and advances the index by one.
	/// </summary>
	public void MoverI() {
		c1.transform.position = new Vector3(c1.transform.position.x-20, c1.transform.position.y, c1.transform.position.z);
		c2.transform.position = new Vector3(c2.transform.position.x-20, c2.transform.position.y, c2.transform.position.z);
		c3.transform.position = new Vector3(c3.transform.position.x-20, c3.transform.position.y, c3.transform.position.z);
		c4.transform.position = new Vector3(c4.transform.position.x-20, c4.transform.position.y, c4.transform.position.z);
		c5.transform.position = new Vector3(c5.transform.position.x-20, c5.transform.position.y, c5.transform.position.z);
		c6.transform.position = new Vector3(c6.transform.position.x-20, c6.transform.position.y, c6.transform.position.z);
		c7.transform.position = new Vector3(c7.transform.position.x-20, c7.transform.position.y, c7.transform.position.z);
		c8.transform.position = new Vector3(c8.transform.position.x-20, c8.transform.position.y, c8.transform.position.z);
		c9.transform.position = new Vector3(c9.transform.position.x-20, c9.transform.position.y, c9.transform.position.z);
		c10.transform.position = new Vector3(c10.transform.position.x-20, c10.transform.position.y, c10.transform.position.z);
		c11.transform.position = new Vector3(c11.transform.position.x-20, c11.transform.position.y, c11.transform.position.z);
		c12.transform.position = new Vector3(c12.transform.position.x-20, c12.transform.position.y, c12.transform.position.z);
		selecCoche=selecCoche+1;
		
	}
	
	/// <summary>
	/// Arms the car mapping and moves on to the rally menu; coche is set on the next Update, not
	/// here.
	/// </summary>
	public void Siguiente() {
		boton = true;
		menuScoche.SetActive(false);
		menuSRally.SetActive(true);
	}
}
