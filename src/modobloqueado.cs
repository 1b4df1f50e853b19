using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lock screen for a game mode that costs 15000 coins. It shows the saved balance, colours the
/// price green or red by whether it can be paid, and labels the buttons in English or Spanish from
/// "Idioma".
/// </summary>
public class modobloqueado : MonoBehaviour {
public int traduc2;
public Text testo;
public Text conti;
public Text precio;
public Text monedasTex;
public int monedas;
public Text atras;

	// Use this for initialization
	void Start () {
monedas= PlayerPrefs.GetInt("monedas");
monedasTex.text=string.Empty + monedas + "$";
precio.text="-"+15000+"$";
traduc2 = PlayerPrefs.GetInt("Idioma");
if(traduc2==0){
testo.text="MODE BLOCKED, BUY TO ACCESS";
atras.text="BACK";
if(monedas>=15000){
precio.color= Color.green;
conti.text="BUY";
}
else{
precio.color= Color.red;
conti.text="GET COINS";
}
}
else if(traduc2==1){
testo.text="MODO BLOQUEADO , COMPRAR PARA ACCEDER";
atras.text="ATRAS";
if(monedas>=15000){
precio.color= Color.green;
conti.text="COMPRAR";
}
else{
precio.color= Color.red;
conti.text="CONSEGUIR MAS MONEDAS";
}
}
	}
	
	public void	Compraresce(){
		// Buying saves the reduced balance and sets "Juego" to 1 before loading "m1"; without
		// enough coins the "Vertical" scene is loaded instead.
		if(monedas >= 15000){
		monedas= monedas-15000;
		PlayerPrefs.SetInt("monedas", monedas);
		PlayerPrefs.SetInt("Juego", 1);
	Application.LoadLevel("m1");		
		}else Application.LoadLevel("Vertical");
	}
	
	public void		Atras(){
	  Application.LoadLevel("m1");		
	}
}
