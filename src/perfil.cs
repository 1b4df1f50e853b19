/*
 * Manages two player profiles stored in PlayerPrefs. Start loads each slot's name and flag keys,
 * Update turns the stored 0/1 ints into bools, and OnGUI draws buttons to create a profile, open
 * one in the menu1 scene, erase everything, or pick the language of the no-space label. Whether
 * casilla1 exists decides which slot a new name goes to.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;


[System.Serializable]
public class perfil : MonoBehaviour
{

	public string nombre;
	public string nombre2;
	public bool libi = false;
	public bool libi0 = false;
	public bool libi1 = false;
	public bool libi2 = false;
	public int libi1int;
	public int libi2int;
	public bool nuevo2 = false;
	public int nuevoint;
public bool libi3=false;

void Start () {

	// Starts with the uno text; only the language buttons change it.
	idioma=uno;

	libi3=false;
	libi = true;
	libi0 = false;
	libi1 = false;

	nombre = PlayerPrefs.GetString ("nombres");
	libi1int = PlayerPrefs.GetInt ("casilla1");

	nombre2 = PlayerPrefs.GetString ("nombres2");
	libi2int = PlayerPrefs.GetInt ("casilla2");

	nuevoint = PlayerPrefs.GetInt ("casilla23");


}

public string uno="no queda espacio";
public string dos="never space";
public string idioma;



void Update(){





	// Only 0 and 1 change a flag; any other stored value leaves it as it was.
	if (libi1int == 0)
		libi1 = false;

	else if (libi1int == 1)
		libi1 = true;

	if (libi2int == 0)
		libi2 = false;

	else if (libi2int == 1)
		libi2 = true;

	if (nuevoint == 0)
		nuevo2 = false;

	else if (nuevoint == 1)
		nuevo2 = true;
}




void OnGUI () {







	if(libi==true){if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 2 -Screen.width/5 , Screen.width / 5, Screen.width/15 ), "NUEVO")) libi0 = true;}


	// The key casilla1 picks the slot: if it is absent the field edits the first name, and if it
	// is present the field edits the second.
	if (libi0 == true) {

		if (!PlayerPrefs.HasKey ("casilla1")) {
			nombre = GUI.TextField (new Rect (Screen.width / 2, Screen.height / 2-Screen.width/5 , Screen.width / 5, Screen.width/15 ), nombre);
			libi = false; }

		if (PlayerPrefs.HasKey ("casilla1") == true) { 
			nombre2 = GUI.TextField (new Rect (Screen.width / 2, Screen.height / 2-Screen.width/5 , Screen.width / 5, Screen.width/15 ), nombre2);
			libi = false;}



	}

	// This runs after the field block, so with both slots filled a NUEVO press clears libi0 in the
	// same pass, leaving libi and libi0 false and showing the idioma label.
	if(PlayerPrefs.HasKey("casilla1")==true&&PlayerPrefs.HasKey("casilla2")==true)libi0=false;

	if (GUI.Button (new Rect (Screen.width / 2 +Screen.width/5, Screen.height / 2 -Screen.width/5 , Screen.width / 10, Screen.width/15 ), "CREAR")) {

		libi1int = 1;

		if (!PlayerPrefs.HasKey ("casilla1")) {
			PlayerPrefs.SetString ("nombres", nombre);
			PlayerPrefs.SetInt ("casilla1", libi1int);

			// Sets libi2int so that a later CREAR in this session stores 1 under casilla2.
			libi2int = 1;
		} else if (PlayerPrefs.HasKey ("casilla1") == true) { 
			PlayerPrefs.SetString ("nombres2", nombre2);
			PlayerPrefs.SetInt ("casilla2", libi2int);


			nuevoint = 1;
			PlayerPrefs.SetInt ("casilla23", nuevoint);
		}	
		libi = true;
		libi0 = false;
	}	

	if(libi==false&&libi0==false)GUI.Label(new Rect(Screen.width/2,Screen.height/2-Screen.width/10,Screen.width/5,Screen.width/15),idioma);



	if(libi1==true)
		if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 2 -Screen.width/20, Screen.width / 5, Screen.width/15 ), nombre)) Application.LoadLevel("menu1");


	if (GUI.Button (new Rect (Screen.width / 2 +Screen.width/5, Screen.height / 2 -Screen.width/20 , Screen.width / 10, Screen.width/15 ), "BORRAR")) {
		// Clears every PlayerPrefs key, then reloads the perfil scene so that Start reads the
		// empty store.
		PlayerPrefs.DeleteAll ();
		Application.LoadLevel("perfil");}


	if (nuevo2 == true) 
		if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 2 +Screen.width/10 , Screen.width / 5, Screen.width/15 ), nombre2)) Application.LoadLevel("menu1");
	if (GUI.Button (new Rect (Screen.width / 2 +Screen.width/5, Screen.height / 2+Screen.width/10 , Screen.width / 10, Screen.width/15 ), "idioma")) libi3 = true;

	// Nothing resets libi3, so the language buttons stay once opened.
	if(libi3==true){
		if (GUI.Button (new Rect (Screen.width / 2-Screen.width/5, Screen.height / 2 -Screen.width/20, Screen.width / 10, Screen.width/15 ), "ingles")) idioma = dos;
		if (GUI.Button (new Rect (Screen.width / 2-Screen.width/5, Screen.height / 2 +Screen.width/10, Screen.width / 10, Screen.width/15 ), "español")) idioma = uno;}


}






}
