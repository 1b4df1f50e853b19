/*
 * Runs a repair screen where coins buy down four kinds of damage copied from controldecoche. Start
 * sets labels in one of two languages from the Idioma preference and loads the coin balance. It
 * enables a part's plus and minus buttons only when that part has damage. The R fields keep the
 * starting damage as a ceiling for undoing repairs. Each Mas method spends 5 coins to cut damage
 * by 5, each Menos method refunds that step, and Contues saves the result before loading the
 * loading scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class reparaciones : MonoBehaviour {

	/// <summary>
	/// A value of 0 selects English labels and 1 selects Spanish; any other value leaves the labels
	/// as they are in the scene.
	/// </summary>
	public	int					traduc2; 
	public	Text		siguient3;
	public	Text			tiemporep;
	public	Text			ruedas;
	public	Text			ejes;
	public	Text			areodinamic;
	public	GameObject		llave;	

	public	Text				motor;
	public	Text				rueda;
	public	Text				axes;
	public	Text				aereo;
	public	Button				motorMas;
	public	Button				ruedaMas;
	public	Button				axesMas;
	public	Button				aereoMas;
	public	Button				motorMenos;
	public	Button				ruedaMenos;
	public	Button				axesMenos;
	public	Button				aereoMenos;
	public	Text				tiempoReparacion;

	
	/// <summary>
	/// These are static and public, so other scripts can read the current damage; Contues also
	/// copies it back to controldecoche.
	/// </summary>
	public	static int			motorDanado;
	public	static int			ruedaDanado;
	public	static int			axesDanado;
	public	static int			aereoDanado;
	/// <summary>
	/// These hold the damage at Start. A Menos call can never raise damage above this value, so
	/// only paid repairs can be undone.
	/// </summary>
	public			int			motorR;
	public			int			ruedaR;
	public			int			axesR;
	public			int			aereoR;
	/// <summary>
	/// Holds the coin balance shown on screen; Contues saves it as monedas.
	/// </summary>
	public			int			temporeparacion;
	void Start () 
	{
		traduc2=PlayerPrefs.GetInt("Idioma");
		if(traduc2==0)
		{
			tiemporep.text="COINS:";	
			ruedas.text="WHEELS:";	
			ejes.text="AXES:";	
			areodinamic.text="AEREODINAMIC:";
			siguient3.text="CONTINUE";
		}
		else
		if(traduc2==1)
		{
			tiemporep.text="MONEDAS:";	
			ruedas.text="RUEDAS:";	
			ejes.text="EJES:";	
			areodinamic.text="AEREODINAMICA:";
			siguient3.text="CONTINUAR:";
		}

		temporeparacion =PlayerPrefs.GetInt("monedas");

		motorDanado = controldecoche.falloM;		
		ruedaDanado = controldecoche.falloR;
		axesDanado = controldecoche.falloE;
		aereoDanado = controldecoche.falloA;

				// A part with no damage gets both its buttons switched off, so it can be neither
				// repaired nor un-repaired.
				if(motorDanado == 0)
				{
					motorMenos.enabled=false;
					motorMas.enabled=false;
				}
				else
				{
					motorMenos.enabled=true;
					motorMas.enabled=true;
				}
				if(ruedaDanado == 0)
				{
					ruedaMenos.enabled=false;
					ruedaMas.enabled=false;
				}
				else
				{
					ruedaMenos.enabled=true;
					ruedaMas.enabled=true;
				}
				if(axesDanado == 0)
				{
					axesMenos.enabled=false;
					axesMas.enabled=false;
				}
				else
				{
					axesMenos.enabled=true;
					axesMas.enabled=true;
				}
				if(aereoDanado == 0)
				{
					aereoMenos.enabled=false;
					aereoMas.enabled=false;
				}
				else
				{
					aereoMenos.enabled=true;
					aereoMas.enabled=true;
				}


		motorR = motorDanado;
		motor.text=string.Empty+motorDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";		
		
		ruedaR=ruedaDanado;
		rueda.text=string.Empty+ruedaDanado+ " $";
		
		axesR=axesDanado;
		axes.text=string.Empty+axesDanado+ " $";
		
		aereoR=aereoDanado;
		aereo.text=string.Empty+aereoDanado + " $";
				
	}
	
	void Update()
	{		
		// Spins the llave object about its Y axis at 4 degrees per second, independent of frame
		// rate.
		llave.transform.Rotate(0,(4 * Time.deltaTime),0);			
	}
	
	/// <summary>
	/// A repair needs at least 5 damage and 5 coins; otherwise nothing changes, though both texts
	/// are still refreshed. For example, damage 12 and coins 7 become 7 and 2. A second call is
	/// then refused because only 2 coins remain. Damage below 5 can never be repaired this way.
	/// </summary>
	public void MasMotor()
	{
		if(motorDanado >= 5 && temporeparacion >= 5)
		{
			motorDanado -= 5;
			temporeparacion -= 5;
		}
		motor.text=string.Empty+motorDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";
	}
	
	/// <summary>
	/// Undoes one repair step only while damage plus 5 stays within motorR. For example, with
	/// motorR 12 and damage 2, the test 12 &gt;= 7 passes and damage becomes 7. At 7, 12 &gt;= 12
	/// passes again and damage becomes 12. At 12 the call stops.
	/// </summary>
	public void MenosMotor()
	{
		if( motorR >=motorDanado + 5)	
		{	
			motorDanado +=5;
			temporeparacion += 5;
		}
		motor.text=string.Empty+motorDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";
	}
	
	/// <summary>
	/// Follows the same rules as MasMotor, applied to wheel damage.
	/// </summary>
	public void MasRueda()
	{
		if(ruedaDanado >= 5 && temporeparacion >= 5)
		{
			ruedaDanado -= 5;
			temporeparacion -= 5;
		}
		rueda.text=string.Empty+ruedaDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";
	}
	
	/// <summary>
	/// Follows the same ceiling rule as MenosMotor, using ruedaR.
	/// </summary>
	public void MenosRueda()
	{
		if( ruedaR >=ruedaDanado + 5)	
		{	
			ruedaDanado +=5;
			temporeparacion += 5;
		}
		rueda.text=string.Empty+ruedaDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";
	}
	
	/// <summary>
	/// Follows the same rules as MasMotor, applied to axle damage.
	/// </summary>
	public void MasEje()
	{
		if(axesDanado >= 5 && temporeparacion >= 5)
		{
			axesDanado -= 5;
			temporeparacion -= 5;
		}
		axes.text=string.Empty+axesDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";
	}
	
	public void MenosEje()
	{
		if( axesR >=axesDanado + 5)	
		{	
			axesDanado +=5;
			temporeparacion += 5;
		}
		axes.text=string.Empty+axesDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";
	}
	
	public void MasAero()
	{
		if(aereoDanado >= 5 && temporeparacion >= 5)
		{
			aereoDanado -= 5;
			temporeparacion -= 5;
		}
		aereo.text=string.Empty+aereoDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";
	}
	
	/// <summary>
	/// Follows the same ceiling rule as MenosMotor, using aereoR.
	/// </summary>
	public void MenosAero()
	{
		if( aereoR >=aereoDanado + 5)	
		{	
			aereoDanado +=5;
			temporeparacion += 5;
		}
		aereo.text=string.Empty+aereoDanado + " $";
		tiempoReparacion.text=string.Empty+temporeparacion + " $";
	}
	
	/// <summary>
	/// Coins are saved in every mode. Damage goes to PlayerPrefs in campeonato 1 and back to
	/// controldecoche's static fields in campeonato 2; in any other mode this method stores it
	/// nowhere.
	/// </summary>
	public void Contues()
	{
		PlayerPrefs.SetInt("monedas", temporeparacion);
		if(choques.campeonato==1)
		{
				PlayerPrefs.SetInt("FalloM", motorDanado);
				PlayerPrefs.SetInt("FalloR", ruedaDanado);
				PlayerPrefs.SetInt("FalloE", axesDanado);
				PlayerPrefs.SetInt("FalloA", aereoDanado);
		}
		if( choques.campeonato==2)
		{
				controldecoche.falloM = motorDanado;
				controldecoche.falloR = ruedaDanado;
				controldecoche.falloE=	axesDanado;
				controldecoche.falloA = aereoDanado;
		}
		
		// The four body-part flags are cleared only when aero damage is fully repaired, so piezas
		// shows every part on its next Start. Campeonato 1 also saves the cleared flags.
		if(aereoDanado == 0)
		{
			piezas.dD = 0;
			piezas.dT = 0;
			piezas.cap = 0;
			piezas.ale = 0;		
			if(choques.campeonato==1)
			{
				PlayerPrefs.SetInt("DDs", piezas.dD);
				PlayerPrefs.SetInt("DTs", piezas.dT);	
				PlayerPrefs.SetInt("Caps", piezas.cap);
				PlayerPrefs.SetInt("Ales", piezas.ale);
			}	
		}
		// The scene load comes last, after every value has been written.
		Application.LoadLevel ("loading");	
	}
	/// <summary>
	/// Deletes the damage and part-flag keys used in campeonato 1, plus an R-suffixed variant of
	/// each. Afterwards PlayerPrefs.GetInt returns 0 for those keys, which piezas treats as every
	/// part shown.
	/// </summary>
	public void BorrarDnos()
	{
		PlayerPrefs.DeleteKey("DDs");
		PlayerPrefs.DeleteKey("DTs");
		PlayerPrefs.DeleteKey("Caps");
		PlayerPrefs.DeleteKey("Ales");
		PlayerPrefs.DeleteKey("FalloM");
		PlayerPrefs.DeleteKey("FalloR");
		PlayerPrefs.DeleteKey("FalloE");
		PlayerPrefs.DeleteKey("FalloA");
		PlayerPrefs.DeleteKey("DDsR");
		PlayerPrefs.DeleteKey("DTsR");
		PlayerPrefs.DeleteKey("CapsR");
		PlayerPrefs.DeleteKey("AlesR");
		PlayerPrefs.DeleteKey("FalloMR");
		PlayerPrefs.DeleteKey("FalloRR");
		PlayerPrefs.DeleteKey("FalloER");
		PlayerPrefs.DeleteKey("FalloAR");
	}
}
