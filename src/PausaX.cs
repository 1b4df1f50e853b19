/*
 * Runs the in-race pause menu. It freezes time and audio, relabels its texts in English or
 * Spanish, and toggles the autobrake and language settings shared through PlayerPrefs. The cached
 * axudasmais and idiosmais values cycle from 0 to 1 and back. Each change is saved and then copied
 * into static flags on notas222. Start relabels first, then reloads the saved autobrake value and
 * relabels again, so the final label matches the stored setting.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class PausaX : MonoBehaviour
{
	public UnityEngine.UI.Text camar;
	public UnityEngine.UI.Text contrls;
	public UnityEngine.UI.Text axuds;
	public UnityEngine.UI.Text seguir;
	public UnityEngine.UI.Text reiniciar;
	public UnityEngine.UI.Text salir;
	public UnityEngine.UI.Text cuentar;
	public UnityEngine.UI.Text cuenta1;
	public UnityEngine.UI.Image cuenta2;
	public UnityEngine.UI.Image cuenta3;
	public GameObject menupausa;
	public int cammas;
	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public UnityEngine.UI.Text axudass;
	public int axudasmais;
	public UnityEngine.UI.Text idiomab;
	public int idiosmais;
	public int traduc2;
	public GameObject instancea;
	
	
	virtual public void Start ()
			{
			Traduci ();
			menupausa.SetActive(false);
			axudasmais = PlayerPrefs.GetInt ("Axuda");
			AxufaFreno ();
			idiosmais = PlayerPrefs.GetInt ("Idioma");
			Idiomas ();
			// The controls overlay stays hidden until Controles2 opens it.
			instancea.SetActive(false);
			}
			
	virtual public void ActivarPausa ()
				{
				// Modes 0, 1 and 2 stop time and audio. For any other mode, such as 4, the menu
				// shows while the race keeps running.
				if (choques.campeonato == 0 || choques.campeonato == 1 || choques.campeonato == 2)
				{
				AudioListener.pause = true;
			 	Time.timeScale = 0;
				}
				menupausa.SetActive(true);
				// The countdown texts and images are hidden behind the menu, and Continuar turns
				// them back on.
				cuentar.enabled = false;
				cuenta1.enabled = false;
				cuenta2.enabled = false;
				cuenta3.enabled = false;
				
				}
				
	virtual public void Continuar ()
				{
				// Restores time and audio for every mode, which also covers modes where they were
				// never stopped.
				AudioListener.pause = false;
				Time.timeScale = 1f;
				menupausa.SetActive(false);
				cuentar.enabled = true;
				cuenta1.enabled = true;
				cuenta2.enabled = true;
				cuenta3.enabled = true;
				}
				
	virtual public void Controles2 ()
				{
				
				instancea.SetActive(true);
				
				}
	
	virtual public void CambiarCamaramas ()
				{
				SmoothFollow.CambiarCamaramas2 ();
					
				}
					
	virtual public void Axudas ()
				{
				// 0 becomes 1 and 1 wraps to 0. The saved key and notas222.ayudafrenada then
				// follow through AxufaFreno.
				axudasmais ++;
				if ( axudasmais >= 2)axudasmais =0;
				PlayerPrefs.SetInt ("Axuda",axudasmais);
				AxufaFreno ();
				}
				
	virtual public void AxufaFreno () 
				{ 
				
				// Reads the language from the saved key, not from idiosmais, so a language change
				// must be saved before this runs. Any value other than 0 or 1 leaves both the
				// label and the flag untouched.
				traduc2 = PlayerPrefs.GetInt ("Idioma");
				
				if (traduc2 == 0)
				{
					if (axudasmais == 0)
					{
					axudass.text = "AUTOBRAKE OFF";
					notas222.ayudafrenada = false;
					}
					if (axudasmais == 1)
					{
					axudass.text = "AUTOBRAKE ON";
					notas222.ayudafrenada = true;
					}
				}
				else
				{
				if (traduc2 == 1)
				{
					if (axudasmais == 0)
					{
					axudass.text = "AUTOFRENO NO";
					notas222.ayudafrenada = false;
					}
					if (axudasmais == 1)
					{
					axudass.text = "AUTOFRENO SI";					
					notas222.ayudafrenada = true;
					}
				}
				}
				
				
				}
				
	virtual public void Idiomamais ()
				{
				idiosmais ++;
				if ( idiosmais >= 2)idiosmais =0;
				// Saving before Idiomas matters, because Traduci and AxufaFreno read the language
				// back from the key.
				PlayerPrefs.SetInt ("Idioma",idiosmais);
				Idiomas ();
				}
				
	virtual public void Idiomas ()
				{
				if (idiosmais == 0)
				{
					idiomab.text = "ENGLISH";
				notas222.espa = false;
				Traduci();
				}
				if (idiosmais == 1)
				{
					idiomab.text = "ESPAÑOL";
				notas222.espa = true;
				Traduci();
				}
				}
				
	virtual public void ExitMenu ()
				{
				// Clears the per-rally keys and unpauses before leaving, because Time.timeScale
				// and AudioListener.pause keep their values across scene loads.
				PlayerPrefs.DeleteKey ("DDsR");
				PlayerPrefs.DeleteKey ("DTsR");
				PlayerPrefs.DeleteKey ("CapsR");
				PlayerPrefs.DeleteKey ("AlesR");
				piezas.primertramo = false;
				AudioListener.pause = false;
				Time.timeScale = 1f;
				
				// Modes 0, 1 and 2 return to m1. Other modes get only the cleanup above.
				if (choques.campeonato == 0)
				{
				
				Application.LoadLevel("m1");
				 
				}
				if (choques.campeonato == 1)
				{
				
				Application.LoadLevel("m1");
				 
				}
				if (choques.campeonato == 2)
				{
				
				Application.LoadLevel("m1");
				 
				}
				}
				
	virtual public void RestartLevel()
				{
				// Unpauses first, because timeScale is static and would otherwise leave the
				// reloaded race frozen.
				AudioListener.pause = false;
				Time.timeScale = 1f;
				Application.LoadLevel("loading");		
				}
				
	virtual public void Reparati()
				{
				Application.LoadLevel("reparaciones");
				AudioListener.pause = false;
				Time.timeScale = 1f;		
				}
				
	virtual public void Traduci () 
				{ 
				// Runs AxufaFreno first, so the autobrake label uses the same language as the rest
				// of the menu.
				AxufaFreno();
				traduc2 = PlayerPrefs.GetInt ("Idioma");
				
			 	if  (traduc2 == 0)
				{
				camar.text = "CAMERA";
			    contrls.text = "CONTROLS";
				seguir.text = "CONTINUE";
				reiniciar.text = "RESTART";
				salir.text = "EXIT";
				
				}
				else
				{
				if (traduc2 == 1 )
				{
				camar.text = "CAMARA";
			    contrls.text = "CONTROLES";				
				seguir.text = "CONTINUAR";
				reiniciar.text = "REINICIAR";
				salir.text = "SALIR";
				
				}
				}				
				
				}

	
virtual public void Main() {}
}
