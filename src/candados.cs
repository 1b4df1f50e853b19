/*
 * Locks or unlocks three "next" buttons from unlock progress saved in PlayerPrefs. Start reads the
 * saved counts once; each frame Update compares the current car and rally indices held as statics
 * in eligeCar and eligerally with them, sets candado and candado2, and shows a lock object and
 * disables the button for each false flag. candado also drives eligeCar.borrarprecio.
 */
using UnityEngine;

public class  candados: MonoBehaviour {
	
	public bool  candado;
	public  bool  candado2;
	public  bool  candado3;
	public UnityEngine.UI.Button botonnext;
	public UnityEngine.UI.Button  botonnext2;
	public UnityEngine.UI.Button  botonnext3;
	public GameObject  candadoob;
	public  GameObject candadoob2;
	public  GameObject  candadoob3;
	public  int  cochesdesbloc;
	public  int  rallydesbloc;
	public  int  juegocomprado;
	public  int  cochespack;
	public  int traduc3;
	
	[System.NonSerialized]
	public static int cochecomprado;
	
	// Use this for initialization
	public void  Start (){
		// GetInt gives 0 for a missing key, so on a first run only car index 0 and rally index 0
		// pass the <= checks.
		cochesdesbloc =  PlayerPrefs.GetInt("Coches");
		rallydesbloc =  PlayerPrefs.GetInt("Rally");
		juegocomprado = PlayerPrefs.GetInt("Juego");
		cochespack = PlayerPrefs.GetInt("Cochesdes");
		traduc3 = PlayerPrefs.GetInt("Idioma");
	}
	
	// Update is called once per frame
	public void  Update (){
		// Always true, so comparing a flag with a is the same as testing it for true.
		bool a = true;
		//SIRVE PARA NO BORRAR EL PRECIO DE LOS COCHES PÃ‰ NECESITADOS PARA DESBLOQUEAR
		if(candado == a)
			eligeCar.borrarprecio = true;
		else if (candado == false)
			eligeCar.borrarprecio = false;
		//COCHES
		if(cochespack == 0){
			// Example: with cochesdesbloc 3, selecCoche 5 and cochecomprado 0 the car is locked;
			// any cochecomprado from 1 to 12 unlocks it, and cochespack 1 unlocks every car.
			if(eligeCar.selecCoche <= cochesdesbloc || cochecomprado == 1 || cochecomprado == 2 || cochecomprado == 3 || cochecomprado == 4 || cochecomprado == 5 || cochecomprado == 6 || cochecomprado == 7 || cochecomprado == 8 || cochecomprado == 9 || cochecomprado == 10 || cochecomprado == 11 || cochecomprado == 12){
				candado = true;
			}
			else candado = false;
		}
		else if (cochespack == 1)
			candado = true;
		//RALYS
		if(eligerally.selecRally <= rallydesbloc)
			candado2 = true;
		else candado2 = false;
		
		//JUEGO
		if(juegocomprado == 0){
			if(eligetramorally.selecTramo <= 1)
				candado3 = true;
			else if (eligetramorally.selecTramo >= 2)
				candado3 = true;
		}
		else if (juegocomprado == 1)
			candado3 = true;
		//COSILLAS SUPERFLUAS PERO NECESARIAS
		if(candado == false){
			// Disabling the Button component stops clicks while the button stays visible under the
			// lock object.
			botonnext.enabled = false;
			candadoob.SetActive(true);
		}
		else if(candado == a){
			botonnext.enabled = true;
			candadoob.SetActive(false);
		}
		
		if(candado2 == false){
			botonnext2.enabled = false;
			candadoob2.SetActive(true);
		}
		else if(candado2 == a){
			botonnext2.enabled = true;
			candadoob2.SetActive(false);
		}
		
		if(candado3 == false){
			botonnext3.enabled = false;
			candadoob3.SetActive(true);
		}
		else if(candado3 == a){
			botonnext3.enabled = true;
			candadoob3.SetActive(false);
		}
	}
}
