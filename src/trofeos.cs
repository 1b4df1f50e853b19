/*
 * Runs once when the results screen starts: reads the zero-based finishing place from the static
 * posicionc and the rally number from Finaltramo.nombre, then shows the trophy, English or Spanish
 * labels and the coin reward. A top-three place saves the rally number under "Rally"; a lower one
 * saves a restart stage under "FaseCamp". The reward is added to the saved "monedas" total.
 */
using UnityEngine;
using UnityEngine.UI;




public class trofeos : MonoBehaviour {
	public Text siguiente,felicidades,tuhas,posicio,desbol,repetir;
	private int monedas1;
	public GameObject oro,plata,bronce;
	public int faseCamp3;
	public bool repetirrali;
	public Text posnum;
	public Text rallyn;
	public Text primer;
	public Text repetirr,repetirrboton,desbloqueos;
	public Text premio;
	public int cochesdesbloc2,rallydesbloc2;

	/// <summary>
	/// Zero-based finishing place set elsewhere; Start reads it, then raises it by one for display,
	/// and the static keeps that raised value.
	/// </summary>
	public static int posicionc=0;

	/// <summary>
	/// Language code from the "Idioma" key: 0 selects English texts, 1 Spanish; any other value
	/// sets no texts.
	/// </summary>
	public int traduc2;

	/// <summary>
	/// Coins granted by place: 10000, 7000, 5000, or 3000 for fourth and below.
	/// </summary>
	public int premiomonedafinal;

	void Start()
	{
		
		// Defaults to repeating; in either language branch, any place of 0 or more overwrites it
		// in one of the four checks.
		repetirrali=true;
		traduc2=PlayerPrefs.GetInt("Idioma");
		if(traduc2==0)
		{
			siguiente.text="NEXT";
			felicidades.text="CONGRATULATIONS!!!";

			tuhas.text="You have been ";
			posicio.text="in the";
			desbol.text="new stages unlocked";
			repetir.text="you'll have to finish in the top three if you want to spend the next rally!!!!!!";
			if(posicionc==0)
			{
				primer.text="st";
				oro.SetActive(true);plata.SetActive(false);bronce.SetActive(false);
				repetirrali=false;
				premiomonedafinal=10000;
			}
			if(posicionc==1)
			{
				primer.text="nd" ;
				oro.SetActive(false);plata.SetActive(true);bronce.SetActive(false);
				repetirrali=false;
				premiomonedafinal=7000;
			}
			if(posicionc==2)
			{
				
				primer.text="rd";
				oro.SetActive(false);plata.SetActive(false);bronce.SetActive(true);
				repetirrali=false;
				premiomonedafinal=5000;
			}
			if(posicionc>=3)
			{
				primer.text="th";
				oro.SetActive(false);plata.SetActive(false);bronce.SetActive(false);
				repetirrali=true;
				premiomonedafinal=3000;
			}
			// Rally numbers 1 to 5 each clear saved stage data, set the rally name, then save
			// progress: an unlock number when placed in the top three, else a restart stage.
			if (Finaltramo.nombre==1)
			{
				BorrarF();
				rallyn.text="Rally of USA";
				if(repetirrali==false)
				{
				rallydesbloc2=1;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					// Restart stages step by six per rally: USA 0, JAPAN 6, AUSTRALIA 12, FINLAND
					// 18, GB 24.
					faseCamp3=0;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}
			if (Finaltramo.nombre==2)
			{	
				BorrarF();
				rallyn.text="Rally of JAPAN";
				if(repetirrali==false)
				{
				rallydesbloc2=2;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=6;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}
			if (Finaltramo.nombre==3)
			{
				BorrarF();
				rallyn.text="Rally of AUSTRALIA";
				if(repetirrali==false)
				{
				rallydesbloc2=3;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=12;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}if (Finaltramo.nombre==4)
			{
				BorrarF();
				rallyn.text="Rally of FINLAND";
				if(repetirrali==false)
				{
				rallydesbloc2=4;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=18;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}if (Finaltramo.nombre==5)
			{
				BorrarF();
				rallyn.text="GB";
				if(repetirrali==false)
				{
				rallydesbloc2=5;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=24;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}

			// Switches to the one-based place shown to the player, e.g. 0 becomes 1 for first;
			// this must follow the place checks above, which use the zero-based value.
			posicionc=posicionc+1;
			posnum.text = "" + posicionc;

			// A repeat shows the warning text and the REPEAT RALLY button label and hides the
			// unlock message; otherwise the button reads NEXT and the unlock message shows.
			if(repetirrali==true)
			{
				repetirr.enabled=true;
				repetirrboton.text="REPEAT RALLY";
				desbloqueos.enabled=false;
			}
			else if (repetirrali==false)
			{
				repetirr.enabled=false;
				repetirrboton.text="NEXT";
				desbloqueos.enabled=true;
			}


		}
		else if(traduc2==1)
		{
			siguiente.text="SIGUIENTE";
			felicidades.text="FELICIDADES!!!";

			tuhas.text="Has quedado de ";
			posicio.text="en el";
			desbol.text="nuevos tramos desbloqueados";
			repetir.text="tienes que acabar entre los tres primeros para seguir al siguiente rally !!!!!!";
			// Same place, rally and save rules as the English branch; only the texts and the º
			// suffix differ.
			if(posicionc==0)
			{
				primer.text="º";
				oro.SetActive(true);plata.SetActive(false);bronce.SetActive(false);
				repetirrali=false;
				premiomonedafinal=10000;
			}
			if(posicionc==1)
			{
				primer.text="º" ;
				oro.SetActive(false);plata.SetActive(true);bronce.SetActive(false);
				repetirrali=false;
				premiomonedafinal=7000;
			}
			if(posicionc==2)
			{
				
				primer.text="º";
				oro.SetActive(false);plata.SetActive(false);bronce.SetActive(true);
				repetirrali=false;
				premiomonedafinal=5000;
			}
			if(posicionc>=3)
			{
				primer.text="º";
				oro.SetActive(false);plata.SetActive(false);bronce.SetActive(false);
				repetirrali=true;
				premiomonedafinal=3000;
			}
			if (Finaltramo.nombre==1)
			{
				BorrarF();
				rallyn.text="Rally de USA";
				if(repetirrali==false)
				{
				rallydesbloc2=1;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=0;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}
			if (Finaltramo.nombre==2)
			{	
				BorrarF();
				rallyn.text="Rally de JAPON";
				if(repetirrali==false)
				{
				rallydesbloc2=2;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=6;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}
			if (Finaltramo.nombre==3)
			{
				BorrarF();
				rallyn.text="Rally de AUSTRALIA";
				if(repetirrali==false)
				{
				rallydesbloc2=3;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=12;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}if (Finaltramo.nombre==4)
			{
				BorrarF();
				rallyn.text="Rally de FINLANDIA";
				if(repetirrali==false)
				{
				rallydesbloc2=4;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=18;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}if (Finaltramo.nombre==5)
			{
				BorrarF();
				rallyn.text="Rally de GB";
				if(repetirrali==false)
				{
				rallydesbloc2=5;
				PlayerPrefs.SetInt("Rally",rallydesbloc2);
				}
				else if(repetirrali==true)
				{
					faseCamp3=24;
					PlayerPrefs.SetInt("FaseCamp",faseCamp3);
				}
			}

			posicionc=posicionc+1;
			posnum.text = "" + posicionc;

			if(repetirrali==true)
			{
				repetirr.enabled=true;
				repetirrboton.text="REPETIR RALLY";
				desbloqueos.enabled=false;

			}
			else if (repetirrali==false)
			{
				repetirr.enabled=false;
				repetirrboton.text="SIGUIENTE";
				desbloqueos.enabled=true;
			}
		}

		// Runs after either language branch, and also when the language code matches neither,
		// using the value premiomonedafinal already held.
		premio.text="+"+premiomonedafinal+"$";

			// GetInt returns 0 when "monedas" is missing; e.g. 2500 saved plus 7000 for second
			// place stores 9500.
			monedas1=(PlayerPrefs.GetInt("monedas")+premiomonedafinal);
			PlayerPrefs.SetInt("monedas",monedas1 );

	}
	/// <summary>
	/// Deletes eight saved keys; Start calls it only when Finaltramo.nombre is 1 to 5, before
	/// saving new progress.
	/// </summary>
	public void BorrarF()
	{
		PlayerPrefs.DeleteKey("DDs");
		
		PlayerPrefs.DeleteKey("DTs");
		
		PlayerPrefs.DeleteKey("Caps");
		
		PlayerPrefs.DeleteKey("Ales");
		
		PlayerPrefs.DeleteKey("FalloM");
		
		PlayerPrefs.DeleteKey("FalloR");
		
		PlayerPrefs.DeleteKey("FalloE");
		
		PlayerPrefs.DeleteKey("FalloA");


	}

}
