/*
 * Lets the player pick one on-screen driving button at a time, nudge its position and scale, reset
 * it to defaults and save the layout to PlayerPrefs, and also toggles the copilot notes.
 * CambiarBoton walks the selection through a layout chosen by the static controldecoche.girosped
 * flag: three buttons when it is true, five when it is false. The move and scale methods act only
 * on whichever object boton holds at that moment. Guardars writes keys for the current layout
 * only, and Qitar saves, shows canvas1 and hides this object; setting the static cambiarSi makes
 * Update advance the selection once on the next frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Pedaleracontrol : MonoBehaviour
{	
	//Botones control 1
	public GameObject canvas1;
	public GameObject boton;
	public GameObject gas1;	
	public GameObject freno1;
	public GameObject frenoMano1;
	//Botones control 2
	public GameObject gas2;
	public GameObject freno2;
	public GameObject frenoMano2;
	public GameObject flechaiz;
	public GameObject flechadere;
	public float moveY;
	public float moveX;
	public float scala;
	public Text texto;
	public Text copiloto;
	/// <summary>
	/// Selection counter for CambiarBoton, which increments it before testing, so i = 0 selects the
	/// brake button first.
	/// </summary>
	public int i = 0;
	public int copi;
	/// <summary>
	/// Static, so one flag is shared by every instance and can be set without a reference to this
	/// component.
	/// </summary>
	static public bool cambiarSi = false;
	public GameObject altavoz;
	
        // Use this for initialization
    public virtual void Start () {
		// Calling CambiarBoton here replaces any boton set in the Inspector and leaves i at 1 with
		// the brake selected.
		canvas1.SetActive(false);
		CambiarBoton();

		// PlayerPrefs.GetInt returns 0 for a missing key, so notes start on when nothing has been
		// saved.
		copi = PlayerPrefs.GetInt("Copi");
		Sincopi ();
    }

    // Update is called once per frame
    public virtual void Update () {
		// canvas1 is forced hidden each frame while this editor runs; Qitar shows it again after
		// deactivating this object, which stops this Update.
		if(gameObject.activeSelf)
			canvas1.SetActive(false);
		//Funcion que desde otro script se reemplaza el boton
		if(cambiarSi)
			{
			CambiarBoton();
			// Clearing the flag after one call means each request advances the selection by
			// exactly one button.
			cambiarSi = false;
			}	
	}

	//Funcion que te cambia el tipo de control
	public virtual void CambiarTipo()
	{
		// Sets the shared control type and advances the selection, but the layout CambiarBoton
		// walks still depends only on girosped.
		controldecoche.cotroles= 1;
		CambiarBoton();
	}
    //funcion que cuando pulsas en el boton de tachar se guarda los cambios y se desactiva este componente
	public virtual void Qitar()
	{
		Guardars ();
		canvas1.SetActive(true);
			gameObject.SetActive (false);		
	}
	//funcion que cabia el boton que vas a modificar el tamaño y la posicion
	public virtual void CambiarBoton()
	{
		// With girosped true, i runs 1 brake, 2 handbrake, 3 gas and resets to 0. Using >= means a
		// leftover count lands on gas: if i was 3 from the five-button layout, it becomes 4 and
		// selects gas.
		i++;
		if (controldecoche.girosped)   //Si controles es un pedal este es el primer control
		{
			if(i == 1){
				boton = freno1;
				texto.text="BRAKE";
			}
			if(i == 2){
				boton = frenoMano1;
				texto.text="HANDBRAKE";
			}
			if (i >= 3) {
				boton = gas1;
				texto.text = "GAS";
				i = 0;
			}
		}
		else if (controldecoche.girosped == false)
		{
			if(i == 1){
				boton = freno2;
				texto.text="BRAKE";
			}
			if(i == 2){
				boton = frenoMano2;
				texto.text="HANDBRAKE";
			}
			if(i == 3){
				boton = flechaiz;
				texto.text="LEFT";
			}
			if(i == 4){
				boton = flechadere;
				texto.text="RIGHT";
			}

			if (i >= 5){
				boton = gas2;
				texto.text="GAS";
				i = 0;
			}
		}
	}
	//funciones que cambian la posicion del boton
	public virtual void Arriba()
	{
		// Moves the selected button 0.01 world units per call, keeping the other two axes; the
		// other three methods follow the same rule.
		moveY = boton.transform.position.y;
		float nuevoY = moveY + 0.01f;
		boton.transform.position = new Vector3 (boton.transform.position.x, nuevoY, boton.transform.position.z);
	}
	public virtual void Abajo()
	{
		moveY = boton.transform.position.y;
		float nuevoY = moveY - 0.01f;
		boton.transform.position = new Vector3 (boton.transform.position.x, nuevoY, boton.transform.position.z);
	}
	public virtual void Izquierda()
	{
		moveX = boton.transform.position.x;
		float nuevoX = moveX - 0.01f;
		boton.transform.position = new Vector3 (nuevoX, boton.transform.position.y, boton.transform.position.z);
	}
	public virtual void Derecha()
	{
		moveX = boton.transform.position.x;
		float nuevoX = moveX + 0.01f;
		boton.transform.position = new Vector3 (nuevoX, boton.transform.position.y, boton.transform.position.z);
	}
    //funciones que cambian el tamaño del boton
	public virtual void Mass()
	{
		// Only the x scale is read and is written to both x and y; the Vector2 converts to a
		// Vector3 with z set to 0. Example: (1, 0.8, 1) becomes (1.01, 1.01, 0).
		scala = boton.transform.localScale.x;
		boton.transform.localScale = new Vector2(scala + 0.01f,scala + 0.01f);
	}
	public virtual void Menos()
	{
		scala = boton.transform.localScale.x;
		boton.transform.localScale = new Vector2(scala - 0.01f,scala - 0.01f);
	}
    //funcion que vuelve por defecto los botones
	public virtual void Originales()
	{
		if (controldecoche.girosped) 
		{
			// Resets the current layout's buttons to scale (0, 0, 0) and fixed x and y positions,
			// keeping z; nothing is stored until Guardars runs.
			scala = 0;
			gas1.transform.localScale = new Vector2 (scala, scala);
			gas1.transform.position = new Vector3 (0.8200001f, 0.12f, gas1.transform.position.z);
			freno1.transform.localScale = new Vector2 (scala, scala);
			freno1.transform.position = new Vector3 (0.03000012f, 0.12f, freno1.transform.position.z);
			frenoMano1.transform.localScale = new Vector2 (scala, scala);
			frenoMano1.transform.position = new Vector3 (0.0200001f, 0.41f, frenoMano1.transform.position.z);

		}
		else if (controldecoche.girosped == false)
		{
			scala = 0;
			gas2.transform.localScale = new Vector2 (scala, scala);
			gas2.transform.position = new Vector3 (0.8200002f, 0.12f, gas2.transform.position.z);
			freno2.transform.localScale = new Vector2 (scala, scala);
			freno2.transform.position = new Vector3 (0.6500001f, 0.12f, freno2.transform.position.z);
			frenoMano2.transform.localScale = new Vector2 (scala, scala);
			frenoMano2.transform.position = new Vector3 (0.7700001f, 0.41f, frenoMano2.transform.position.z);
			flechaiz.transform.localScale = new Vector2 (scala, scala);
			flechaiz.transform.position = new Vector3 (0.03000012f, 0.00999999f, flechaiz.transform.position.z);
			flechadere.transform.localScale = new Vector2 (scala, scala);
			flechadere.transform.position = new Vector3 (0.2100001f, 0.03f, flechadere.transform.position.z);
		}
	}
	//funcion que guarda la escala y la posicion de los botones
	public virtual void Guardars()
	{
		// For each button the x and y scale and the x and y position are saved, but never z.
		// PlayerPrefs keys are case-sensitive, so the mixed casing is part of each key.
		if (controldecoche.girosped) {
			PlayerPrefs.SetInt ("ControlesMOdificados1", 1);
			PlayerPrefs.SetFloat ("GAS1Scala", gas1.transform.localScale.x);
			PlayerPrefs.SetFloat ("GAS1Scalay", gas1.transform.localScale.y);
			PlayerPrefs.SetFloat ("GAS1X",gas1.transform.position.x);
			PlayerPrefs.SetFloat ("GAS1Y", gas1.transform.position.y);

			PlayerPrefs.SetFloat ("FRENO1Scala", freno1.transform.localScale.x);
			PlayerPrefs.SetFloat ("FRENO1Scalay", freno1.transform.localScale.y);
			PlayerPrefs.SetFloat ("FRENO1X",freno1.transform.position.x);
			PlayerPrefs.SetFloat ("FRENO1Y", freno1.transform.position.y);

			PlayerPrefs.SetFloat ("FRENOMano1Scala", frenoMano1.transform.localScale.x);
			PlayerPrefs.SetFloat ("FRENOMano1Scalay", frenoMano1.transform.localScale.y);
			PlayerPrefs.SetFloat ("FRENOMANO1X",frenoMano1.transform.position.x);
			PlayerPrefs.SetFloat ("FRENOMANO1Y", frenoMano1.transform.position.y);
		}
		else if (controldecoche.girosped == false) 
		{
			PlayerPrefs.SetInt ("ControlesMOdificados2", 1);
			PlayerPrefs.SetFloat ("GAS2Scala", gas2.transform.localScale.x);
			PlayerPrefs.SetFloat ("GAS2Scalay", gas2.transform.localScale.y);
			PlayerPrefs.SetFloat ("GAS2X",gas2.transform.position.x);
			PlayerPrefs.SetFloat ("GAS2Y", gas2.transform.position.y);

			PlayerPrefs.SetFloat ("FRENO2Scala", freno2.transform.localScale.x);
			PlayerPrefs.SetFloat ("FRENO2Scalay", freno2.transform.localScale.y);
			PlayerPrefs.SetFloat ("FRENO2X",freno2.transform.position.x);
			PlayerPrefs.SetFloat ("FRENO2Y", freno2.transform.position.y);

			PlayerPrefs.SetFloat ("FRENOMano2Scala", frenoMano2.transform.localScale.x);
			PlayerPrefs.SetFloat ("FRENOMano2Scalay", frenoMano2.transform.localScale.y);
			PlayerPrefs.SetFloat ("FRENOMANO2X",frenoMano2.transform.position.x);
			PlayerPrefs.SetFloat ("FRENOMANO2Y", frenoMano2.transform.position.y);

			PlayerPrefs.SetFloat ("IZQScala", flechaiz.transform.localScale.x);
			PlayerPrefs.SetFloat ("IZQScalay", flechaiz.transform.localScale.y);
			PlayerPrefs.SetFloat ("IZQX",flechaiz.transform.position.x);
			PlayerPrefs.SetFloat ("IZQY", flechaiz.transform.position.y);

			PlayerPrefs.SetFloat ("DEREScala", flechadere.transform.localScale.x);
			PlayerPrefs.SetFloat ("DEREScalay", flechadere.transform.localScale.y);
			PlayerPrefs.SetFloat ("DEREX",flechadere.transform.position.x);
			PlayerPrefs.SetFloat ("DEREY", flechadere.transform.position.y);
		}
	}

	public virtual void NoCopi()
	{
		// Toggles 0 to 1 and 1 back to 0; any larger saved value also wraps to 0. The new value is
		// stored immediately.
		copi++;
		if (copi >= 2)
			copi = 0;

		PlayerPrefs.SetInt("Copi",copi);
		Sincopi ();
	}
	public virtual void Sincopi()
	{
		// Only 0 and 1 are handled; any other value leaves the label, speaker and notas222.copiNo
		// unchanged.
		if (copi == 0)
		{
			copiloto.text = "NOTES ON";
			altavoz.SetActive (true);
			notas222.copiNo = false;
		}
		if (copi == 1)
		{
			copiloto.text = "NOTES OFF";
			altavoz.SetActive (false);
			notas222.copiNo = true;
		}
	}

}
