/*
 * Drives the main menu scene. It switches between panels by toggling GameObjects, stores settings
 * and progress in PlayerPrefs, and loads the next scene for the chosen mode. Start shows a loading
 * image, redraws every label through Traducir, caches the saved settings in int fields, and then
 * opens the first panel, after a 10.5 second wait when the static tiempodespera flag is set. Each
 * settings button checks the cached value before it writes, so the field and the saved key stay
 * equal. The mode buttons put a number into the static choques.campeonato before loading a scene,
 * and PausaX and podiuns read that number to decide what to do.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class MENUINICIO : MonoBehaviour
{
	public UnityEngine.UI.Text facebuk;                            
	public UnityEngine.UI.Text facebuk2;
	public GameObject medallasbut;
	public GameObject tiemposbut;
	int monedas;
	public UnityEngine.UI.Image cndado;
	public UnityEngine.UI.Image cndado2;
	public UnityEngine.UI.Text play;                           
	public UnityEngine.UI.Text options;                            
	public UnityEngine.UI.Text credits;                            
	public UnityEngine.UI.Text exit;
	public UnityEngine.UI.Text championship;
	public UnityEngine.UI.Text rally;
	public UnityEngine.UI.Text stage;
	public UnityEngine.UI.Text erasechampionship;
	public UnityEngine.UI.Text continuar;
	public UnityEngine.UI.Text autobrake;
	public UnityEngine.UI.Text langua;
	public UnityEngine.UI.Text controles;
	public UnityEngine.UI.Text borrartodo;
	public UnityEngine.UI.Text aceleromete;
	public UnityEngine.UI.Text butosn;
	public UnityEngine.UI.Text siborrar;
	public UnityEngine.UI.Text ayudaalafrenada;
	public UnityEngine.UI.Text si;
	public UnityEngine.UI.Text siB;
	public UnityEngine.UI.Text buy;
	public int buyads;
	/// <summary>
	/// Language number last read by Traducir from the "Idioma" key: 0 gives English labels and 1
	/// gives Spanish.
	/// </summary>
	public int traduc;
	public GameObject imagencargar;                            
	public GameObject menu1;
	public GameObject menu2;
	public GameObject menu3;
	public GameObject menuformula;
    
	public GameObject borrarcamp;
	/// <summary>
	/// Cached copies of the "Idioma", "Axuda" and "Controles" keys, each 0 or 1. The option buttons
	/// change them only by the 0-to-1 or 1-to-0 step, so the saved key always matches.
	/// </summary>
	public int idiosmais;
	public int axudasmais;
	public int contmas;
	/// <summary>
	/// Cached "FaseCamp" value. At 0, ContiCampe opens the selection scene instead of resuming a
	/// stage.
	/// </summary>
	public int faseCamp2;
	/// <summary>
	/// Static, so it keeps its value across scene loads. creditos2 sets it before returning here,
	/// and Start clears it after the wait.
	/// </summary>
	[System.NonSerialized]
	public static bool tiempodespera;
	public GameObject menucampeonato;
	public GameObject menuetapa;
	public GameObject idioma;
	public GameObject control;
	public GameObject borrar;
	public GameObject ayuda;
	 public int juegocomprado;
	
	/// <summary>
	/// Swaps the play panel for the menuformula panel. AtrasFormulaFastBoton reverses exactly this
	/// pair of changes.
	/// </summary>
	virtual public void FormulaFastBoton ()
		{    	
		menu3.SetActive(false);
		menuformula.SetActive(true);
		}
	
	virtual public void AtrasFormulaFastBoton ()
		{    	
		menu3.SetActive(true);
		menuformula.SetActive(false);
		}
		
	virtual public void Iraformulafast ()
		 {
		 Application.OpenURL("market://details?id=com.norvolin.formulaFastRFree");
		 }
		 	
	virtual public IEnumerator Start ()
				{
				// Every return to the menu resets the mode to 0. Etapa relies on this value
				// because it loads the stage scene without setting a mode.
				choques.campeonato = 0;
				// The loading image stays up, and the medal and time buttons stay hidden until
				// Inicio shows them.
				imagencargar.SetActive(true);
				medallasbut.SetActive(false);
				tiemposbut.SetActive(false);
				cndado.enabled = false;
				cndado2.enabled = false;
				juegocomprado = PlayerPrefs.GetInt("Juego");	
				if (juegocomprado == 1 )
				{
				}
				else
				{
					if (juegocomprado == 0)
				{
				}			
				}
				// Traducir reads "Idioma" itself, so it does not depend on the idiosmais value
				// read below.
				Traducir();
				// These caches must be loaded before any option button runs, because each button
				// compares against them before saving.
				faseCamp2 = PlayerPrefs.GetInt ("FaseCamp");
				contmas = PlayerPrefs.GetInt ("Controles");
				idiosmais = PlayerPrefs.GetInt ("Idioma");
				axudasmais = PlayerPrefs.GetInt ("Axuda");
				menu1.SetActive(false);
			    menu2.SetActive(false);
			    menu3.SetActive(false);
				menucampeonato.SetActive(false);	
				menuetapa.SetActive(false);
				// creditos2 sets this flag. Clearing it after the wait means a later return to the
				// menu skips the delay.
				if (tiempodespera)
				{
				yield return new WaitForSeconds(10.5f);
				tiempodespera = false;
				}
				// Both paths end here, with menu1 as the only panel left open.
				imagencargar.SetActive(false);
				menu1.SetActive(true);
				
				}
				//OPCIONES				
	virtual public void Opciones ()
				{	
				menu1.SetActive(false);
			    menu2.SetActive(true);
			    menu3.SetActive(false);
				menucampeonato.SetActive(false);		
				menuetapa.SetActive(false);
				}
				
	/// <summary>
	/// Opens the autobrake choice. AyudaSi and AyudaNo both close it and return to the settings
	/// panel.
	/// </summary>
	virtual public void Dificultad ()
				{	
				menu2.SetActive(false);
			    ayuda.SetActive(true);
				}
				
	virtual public void AyudaSi ()
				{
				// Only writes when the value actually changes: 0 becomes 1, autobrake on as PausaX
				// reads it. Choosing the current setting again saves nothing.
				if (axudasmais == 0)
				{
				axudasmais ++;
				if ( axudasmais >= 2)axudasmais =0;
				PlayerPrefs.SetInt ("Axuda",axudasmais);
				}
				menu2.SetActive(true);
				ayuda.SetActive(false);
				}
				
	virtual public void AyudaNo ()
				{
				// Counterpart of AyudaSi: 1 becomes 2, which wraps to 0, so the saved "Axuda" value
				// is 0 (off) after this button.
				if (axudasmais == 1)
				{
				axudasmais ++;
				if ( axudasmais >= 2)axudasmais =0;
				PlayerPrefs.SetInt ("Axuda",axudasmais);
				}
				menu2.SetActive(true);
				ayuda.SetActive(false);
				}
				
	/// <summary>
	/// Opens the language choice. IdiomaEsp and IdiomaIngl close it and go back to menu1 through
	/// Atras, not to the settings panel.
	/// </summary>
	virtual public void Idioma ()
				{
				menu2.SetActive(false);
			    idioma.SetActive(true);
				}
				
	virtual public void IdiomaEsp ()
				{
				// Stores 1 after this button (0 becomes 1), the value Traducir and PausaX read as
				// Spanish.
				if (idiosmais == 0)
				{
				idiosmais ++;
				if ( idiosmais >= 2)idiosmais =0;
				PlayerPrefs.SetInt ("Idioma",idiosmais);
				Traducir ();
				}
				idioma.SetActive(false);
				Atras ();
				}
				
	virtual public void IdiomaIngl ()
				{
				// Stores 0 after this button (1 wraps to 0), the value read as English; the text is
				// only redrawn when the value changed.
				if (idiosmais == 1)
				{
				idiosmais ++;
				if ( idiosmais >= 2)idiosmais =0;
				PlayerPrefs.SetInt ("Idioma",idiosmais);
				Traducir ();
				}
				idioma.SetActive(false);
				Atras ();
				}
				
	/// <summary>
	/// Opens the control choice. Girosc and NoGirosc both close it and return to the settings
	/// panel.
	/// </summary>
	virtual public void Controles ()
				{
				menu2.SetActive(false);
				control.SetActive(true);
				}
				
	virtual public void Girosc ()
				{
				// Stores 1 in "Controles" when the cached value is 0. Pressing it again at 1 saves
				// nothing.
				if (contmas == 0  )
				{
				contmas ++;
				if ( contmas >= 2)contmas =0;
				PlayerPrefs.SetInt ("Controles",contmas);
				}
				menu2.SetActive(true);
			    control.SetActive(false);
				}
				
	virtual public void NoGirosc ()
				{
				// Counterpart of Girosc: 1 becomes 2, which wraps to 0, so "Controles" holds 0
				// after this button.
				if (contmas == 1  )
				{
				contmas ++;
				if ( contmas >= 2)contmas =0;
				PlayerPrefs.SetInt ("Controles",contmas);
				}
				menu2.SetActive(true);
			    control.SetActive(false);
				}
				
	/// <summary>
	/// Opens the reset-game confirmation. Siborrar and Noborrar both end by reloading m1.
	/// </summary>
	virtual public void Borra ()
				{
				menu2.SetActive(false);
				borrar.SetActive(true);
				}
				
	/// <summary>
	/// Opens the delete-championship confirmation, which BorrarCamp closes.
	/// </summary>
	virtual public void Borra2 ()
				{
				menucampeonato.SetActive(false);
				borrarcamp.SetActive(true);
				}
				
	/// <summary>
	/// Wipes the settings, the coin keys, the car keys coche0 to coche11 and thirty numbered record
	/// entries, each made of a score key, a name key and a flag key. It then clears the
	/// championship data through BorrarCamp.
	/// </summary>
	virtual public void Siborrar() 
				{
				PlayerPrefs.DeleteKey ("Coches");		
				PlayerPrefs.DeleteKey ("Rally");	
				PlayerPrefs.DeleteKey ("Controles");	
				PlayerPrefs.DeleteKey ("Idioma");
				PlayerPrefs.DeleteKey ("Axuda");
				PlayerPrefs.DeleteKey ("Camara2");	
				PlayerPrefs.DeleteKey ("monedasprimeras");
				PlayerPrefs.DeleteKey ("monedas");
				
				PlayerPrefs.DeleteKey ("coche1");
				PlayerPrefs.DeleteKey ("coche2");
				PlayerPrefs.DeleteKey ("coche3");
				PlayerPrefs.DeleteKey ("coche4");
				PlayerPrefs.DeleteKey ("coche5");
				PlayerPrefs.DeleteKey ("coche6");
				PlayerPrefs.DeleteKey ("coche7");
				PlayerPrefs.DeleteKey ("coche8");
				PlayerPrefs.DeleteKey ("coche9");
				PlayerPrefs.DeleteKey ("coche10");
				PlayerPrefs.DeleteKey ("coche11");
				PlayerPrefs.DeleteKey ("coche0");
				
				PlayerPrefs.DeleteKey ("Player RScore");
				PlayerPrefs.DeleteKey ("Player Rname");
				PlayerPrefs.DeleteKey ("Si");
				PlayerPrefs.DeleteKey ("Player RScore2");
				PlayerPrefs.DeleteKey ("Player Rname2");
				PlayerPrefs.DeleteKey ("S2");
				PlayerPrefs.DeleteKey ("Player RScore3");
				PlayerPrefs.DeleteKey ("Player Rname3");
				PlayerPrefs.DeleteKey ("S3");
				PlayerPrefs.DeleteKey ("Player RScore4");
				PlayerPrefs.DeleteKey ("Player Rname4");
				PlayerPrefs.DeleteKey ("S4");
				PlayerPrefs.DeleteKey ("Player RScore5");
				PlayerPrefs.DeleteKey ("Player Rname5");
				PlayerPrefs.DeleteKey ("S5");
				PlayerPrefs.DeleteKey ("Player RScore6");
				PlayerPrefs.DeleteKey ("Player Rname6");
				PlayerPrefs.DeleteKey ("S6");
				PlayerPrefs.DeleteKey ("Player RScore7");
				PlayerPrefs.DeleteKey ("Player Rname7");
				PlayerPrefs.DeleteKey ("S7");
				PlayerPrefs.DeleteKey ("Player RScore8");
				PlayerPrefs.DeleteKey ("Player Rname8");
				PlayerPrefs.DeleteKey ("S8");
				PlayerPrefs.DeleteKey ("Player RScore9");
				PlayerPrefs.DeleteKey ("Player Rname9");
				PlayerPrefs.DeleteKey ("S9");
				PlayerPrefs.DeleteKey ("Player RScore10");
				PlayerPrefs.DeleteKey ("Player Rname10");
				PlayerPrefs.DeleteKey ("S10");
				PlayerPrefs.DeleteKey ("Player RScore11");
				PlayerPrefs.DeleteKey ("Player Rname11");
				PlayerPrefs.DeleteKey ("S11");
				PlayerPrefs.DeleteKey ("Player RScore12");
				PlayerPrefs.DeleteKey ("Player Rname12");
				PlayerPrefs.DeleteKey ("S12");
				PlayerPrefs.DeleteKey ("Player RScore13");
				PlayerPrefs.DeleteKey ("Player Rname13");
				PlayerPrefs.DeleteKey ("S13");
				PlayerPrefs.DeleteKey ("Player RScore14");
				PlayerPrefs.DeleteKey ("Player Rname14");
				PlayerPrefs.DeleteKey ("S14");
				PlayerPrefs.DeleteKey ("Player RScore15");
				PlayerPrefs.DeleteKey ("Player Rname15");
				PlayerPrefs.DeleteKey ("S15");
				PlayerPrefs.DeleteKey ("Player RScore16");
				PlayerPrefs.DeleteKey ("Player Rname16");
				PlayerPrefs.DeleteKey ("S16");
				PlayerPrefs.DeleteKey ("Player RScore17");
				PlayerPrefs.DeleteKey ("Player Rname17");
				PlayerPrefs.DeleteKey ("S17");
				PlayerPrefs.DeleteKey ("Player RScore18");
				PlayerPrefs.DeleteKey ("Player Rname18");
				PlayerPrefs.DeleteKey ("S18");
				PlayerPrefs.DeleteKey ("Player RScore19");
				PlayerPrefs.DeleteKey ("Player Rname19");
				PlayerPrefs.DeleteKey ("S19");
				PlayerPrefs.DeleteKey ("Player RScore20");
				PlayerPrefs.DeleteKey ("Player Rname20");
				PlayerPrefs.DeleteKey ("S20");
				PlayerPrefs.DeleteKey ("Player RScore21");
				PlayerPrefs.DeleteKey ("Player Rname21");
				PlayerPrefs.DeleteKey ("S21");
				PlayerPrefs.DeleteKey ("Player RScore22");
				PlayerPrefs.DeleteKey ("Player Rname22");
				PlayerPrefs.DeleteKey ("S22");
				PlayerPrefs.DeleteKey ("Player RScore23");
				PlayerPrefs.DeleteKey ("Player Rname23");
				PlayerPrefs.DeleteKey ("S23");
				PlayerPrefs.DeleteKey ("Player RScore24");
				PlayerPrefs.DeleteKey ("Player Rname24");
				PlayerPrefs.DeleteKey ("S24");
				PlayerPrefs.DeleteKey ("Player RScore25");
				PlayerPrefs.DeleteKey ("Player Rname25");
				PlayerPrefs.DeleteKey ("S25");
				PlayerPrefs.DeleteKey ("Player RScore26");
				PlayerPrefs.DeleteKey ("Player Rname26");
				PlayerPrefs.DeleteKey ("S26");
				PlayerPrefs.DeleteKey ("Player RScore27");
				PlayerPrefs.DeleteKey ("Player Rname27");
				PlayerPrefs.DeleteKey ("S27");
				PlayerPrefs.DeleteKey ("Player RScore28");
				PlayerPrefs.DeleteKey ("Player Rname28");
				PlayerPrefs.DeleteKey ("S28");
				PlayerPrefs.DeleteKey ("Player RScore29");
				PlayerPrefs.DeleteKey ("Player Rname29");
				PlayerPrefs.DeleteKey ("S29");
				PlayerPrefs.DeleteKey ("Player RScore30");
				PlayerPrefs.DeleteKey ("Player Rname30");
				PlayerPrefs.DeleteKey ("S30");
				// BorrarCamp also resets the panels through Atras, but the reload below discards
				// that state.
				BorrarCamp();
				faseCamp2 = 0;
				// Static flag, so it is still set after the scene change that follows.
				recordstramos.borrarR = true;
				borrar.SetActive(false);	
				// Reloading m1 runs Start again, and Start reads the deleted keys back as 0. As a
				// result, language returns to English, autobrake to off and controls to 0.
				Application.LoadLevel("m1");
				}
				
	/// <summary>
	/// Closes the prompt and reloads m1, so Start rebuilds the whole menu state.
	/// </summary>
	virtual public void Noborrar ()
				{
				borrar.SetActive(false);
				Application.LoadLevel("m1");
				}
	
     //MENU INICIO			
	virtual public void Inicio ()
				{
				menu1.SetActive(false);
			    menu2.SetActive(false);
			    menu3.SetActive(true);
				medallasbut.SetActive(true);
				tiemposbut.SetActive(true);
				menucampeonato.SetActive(false);
				menuetapa.SetActive(false);
				}
				
	virtual public void Atras ()
				{
				menu1.SetActive(true);
			    menu2.SetActive(false);
			    menu3.SetActive(false);
				medallasbut.SetActive(false);
				tiemposbut.SetActive(false);
				menucampeonato.SetActive(false);
				menuetapa.SetActive(false);
				}
				
	/// <summary>
	/// Returns to the play panel from the championship or stage panels and leaves the medal and
	/// time buttons as they are.
	/// </summary>
	virtual public void Atras2 ()
				{
				menu1.SetActive(false);
			    menu2.SetActive(false);
			    menu3.SetActive(true);
				menucampeonato.SetActive(false);
				menuetapa.SetActive(false);
				}
				
	virtual public void Campeonato ()
				{
				menucampeonato.SetActive(true);
				menu3.SetActive(false);
				}
				
	/// <summary>
	/// Deletes the championship stage and progress keys, plus ten score keys and ten total-score
	/// keys for the player and the rivals, and then returns to menu1.
	/// </summary>
	virtual public void BorrarCamp()
				{
				PlayerPrefs.DeleteKey ("Final");
				PlayerPrefs.DeleteKey ("FaseCamp");
				PlayerPrefs.DeleteKey ("DDs");
				PlayerPrefs.DeleteKey ("DTs");
				PlayerPrefs.DeleteKey ("Caps");
				PlayerPrefs.DeleteKey ("Ales");
				PlayerPrefs.DeleteKey ("FalloM");
				PlayerPrefs.DeleteKey ("FalloR");
				PlayerPrefs.DeleteKey ("FalloE");
				PlayerPrefs.DeleteKey ("FalloA");
				PlayerPrefs.DeleteKey ("Player tScore");
				PlayerPrefs.DeleteKey ("Rolh tScore");
				PlayerPrefs.DeleteKey ("Mcrae tScore");
				PlayerPrefs.DeleteKey ("Kankunen tScore");
				PlayerPrefs.DeleteKey ("Sainz tScore");
				PlayerPrefs.DeleteKey ("Hirvonen tScore");
				PlayerPrefs.DeleteKey ("Burns tScore");
				PlayerPrefs.DeleteKey ("Salonen tScore");
				PlayerPrefs.DeleteKey ("Alen tScore");
				PlayerPrefs.DeleteKey ("Sordo tScore");
				PlayerPrefs.DeleteKey ("Player Score");
				PlayerPrefs.DeleteKey ("Rolh Score");
				PlayerPrefs.DeleteKey ("Mcrae Score");
				PlayerPrefs.DeleteKey ("Kankunen Score");
				PlayerPrefs.DeleteKey ("Sainz Score");
				PlayerPrefs.DeleteKey ("Hirvonen Score");
				PlayerPrefs.DeleteKey ("Burns Score");
				PlayerPrefs.DeleteKey ("Salonen Score");
				PlayerPrefs.DeleteKey ("Alen Score");
				PlayerPrefs.DeleteKey ("Sordo Score");
				PlayerPrefs.DeleteKey ("CocheCamp");
				// Kept in step with the deleted "FaseCamp" key, so ContiCampe starts a new
				// championship.
				faseCamp2 = 0;
				borrarcamp.SetActive(false);
				Atras ();
				}
				
	/// <summary>
	/// Mode 1 is championship. With faseCamp2 at 0 the selection scene m2 opens first; otherwise
	/// the loading scene starts the next stage directly. For example, right after BorrarCamp
	/// faseCamp2 is 0, so m2 opens.
	/// </summary>
	virtual public void ContiCampe ()
				{
				choques.campeonato = 1;
				
				if (faseCamp2 == 0)
				{
				Application.LoadLevel("m2");
				}
				else
				{
				Application.LoadLevel("loading");
				}
				}
				
	/// <summary>
	/// Mode 2 is a single rally. After the podium, podiuns sends this mode back to m2.
	/// </summary>
	virtual public void Rally ()
				{
				
				choques.campeonato = 2;
				Application.LoadLevel("m2");
				}
				
	/// <summary>
	/// Mode 4 is a value for which PausaX.ActivarPausa does not stop time and ExitMenu loads no
	/// scene.
	/// </summary>
	virtual public void Multiplaye ()
				{
				
				choques.campeonato = 4;
				Application.LoadLevel("m2");
				}
				
	/// <summary>
	/// Loads m2 without setting a mode, so choques.campeonato keeps the 0 that Start set.
	/// </summary>
	virtual public void Etapa ()
				{
				Application.LoadLevel("m2");
				}
				
	/// <summary>
	/// Relabels every menu text from the saved "Idioma" key: 0 gives English and 1 gives Spanish.
	/// Any other value leaves the labels as they stand.
	/// </summary>
	virtual public void Traducir () 
				{ 
				
				traduc = PlayerPrefs.GetInt ("Idioma");
				
			 	if  (traduc == 0)
				{
				play.text = "PLAY";
			    options.text = "OPTIONS";
				credits.text = "CREDITS";
				exit.text = "EXIT";
				facebuk.text = "LOG IN WITH FACEBOOK AND WINS 10000 COINS";
				facebuk2.text = "SHARE IN  FACEBOOK AND WINS 2000 COINS";
				championship.text = "CHAMPIONSHIP";
				rally.text = "RALLY";
				stage.text = "STAGE";
				erasechampionship.text = "DELETE CHAMPIONSHIP";
				continuar.text = "CONTINUE";
				autobrake.text = "AUTOBRAKE";
				langua.text = "LANGUAGE";
				controles.text = "CONTROLS";
				borrartodo.text = "RESET GAME";
				aceleromete.text = "ACELEROMETER";
				butosn.text = "BUTTONS";
				siborrar.text = "DELETE";
				ayudaalafrenada.text = "AUTOBRAKE";
				si.text = "YES";
				siB.text = "DELETE";	

				buy.text = "GET COINS";
								
				}
				else
				{
				if (traduc == 1 )
				{
				play.text = "JUGAR";
			    options.text = "OPCIONES";
				credits.text = "CREDITOS";
				exit.text = "SALIR";
				championship.text = "CAMPEONATO";
				rally.text = "RALLY";
				stage.text = "TRAMO";
				erasechampionship.text = "BORRAR CHAMPEONATO";
				continuar.text = "CONTINUAR";
				autobrake.text = "AUTOFRENO";
				langua.text = "IDIOMA";
				controles.text = "CONTROLES";
				borrartodo.text = "REINICIAR JUEGO";
				
				facebuk.text = "LOGUEATE CON FACEBOOK Y GANA 10000 MONEDAS";
				facebuk2.text = "COMPARTE EN FACEBOOK Y GANA 2000 MONEDAS";
			
				aceleromete.text = "ACELEROMETRO";
				butosn.text = "BOTONES";
				siborrar.text = "BORRAR SI";
				ayudaalafrenada.text = "AUTOFRENO";
				si.text = "SI";
				siB.text = "BORRAR";	
				buy.text = "CONSIGUE MONEDAS";
				
				
				}
				}				
				
				}

				
	/// <summary>
	/// Application.Quit has no effect inside the editor.
	/// </summary>
	virtual public void Salir ()
				{
				Application.Quit();
				}
				
	virtual public void Main() {}
}
