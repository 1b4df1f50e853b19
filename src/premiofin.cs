/*
 * Championship result screen. It reads the zero-based finishing place from the "Final" preference
 * and shows the matching ordinal suffix and medal. It then adds the prize to the saved "monedas"
 * balance and deletes eight championship progress keys. Texts are English for "Idioma" 0 and
 * Spanish for 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class premiofin : MonoBehaviour {
public Text felicidades;
public Text po;
public Text nencars;
public	Text premio2;
public	int		monedas2;
public	int		premiomonedafinal2;
public GameObject oro;
public GameObject plata;
public GameObject bronce;
public Text primerF;
public	int	posicionF;
public Text posnumF;
public int traduc2;

	// Use this for initialization
	void Start () {
traduc2 = PlayerPrefs.GetInt("Idioma");
posicionF = PlayerPrefs.GetInt("Final");
if(traduc2==0){
	// Prizes fall with place: 0 gives 20000, 1 gives 15000, 2 gives 10000, and 3 or more gives
	// 7000. A negative place matches no branch and keeps the serialized prize.
	if(posicionF==0){
	primerF.text="st";
	oro.SetActive(true);
	plata.SetActive(false);
	bronce.SetActive(false);
	premiomonedafinal2= 20000;
	}
	if(posicionF==1){
	primerF.text="nd";
	oro.SetActive(false);
	plata.SetActive(true);
	bronce.SetActive(false);
	premiomonedafinal2= 15000;
	}
	if(posicionF==2){
	primerF.text="rd";
	oro.SetActive(false);
	plata.SetActive(false);
	bronce.SetActive(true);
	premiomonedafinal2= 10000;
	}
	if(posicionF>=3){
	primerF.text="th";
	oro.SetActive(false);
	plata.SetActive(false);
	bronce.SetActive(false);
	premiomonedafinal2= 7000;
	}
		felicidades.text="congratulations !!!! you are finished this championship in:";
		po.text="position";
		nencars.text="new stages unlocked";	
}
else if(traduc2==1){
	// Spanish uses the same ordinal mark for every place.
	if(posicionF==0){
	primerF.text="ª";
	oro.SetActive(true);
	plata.SetActive(false);
	bronce.SetActive(false);
	premiomonedafinal2= 20000;
	}
	if(posicionF==1){
	primerF.text="ª";
	oro.SetActive(false);
	plata.SetActive(true);
	bronce.SetActive(false);
	premiomonedafinal2= 15000;
	}
	if(posicionF==2){
	primerF.text="ª";
	oro.SetActive(false);
	plata.SetActive(false);
	bronce.SetActive(true);
	premiomonedafinal2= 10000;
	}
	if(posicionF>=3){
	primerF.text="ª";
	oro.SetActive(false);
	plata.SetActive(false);
	bronce.SetActive(false);
	premiomonedafinal2= 7000;
	}
		felicidades.text="felicidades !!!! terminaste este campeonato en :";
		po.text="posicion";
		nencars.text="nuevas etapas desbloqueados";
}
// Shown one-based: "Final" 1 reads as 2, with suffix "nd" and a 15000 prize.
posicionF++;
posnumF.text= string.Empty+posicionF;
premio2.text="+"+(premiomonedafinal2) + "$";
// The prize is added even when the language is neither 0 nor 1, in which case no branch has set
// it.
monedas2 = PlayerPrefs.GetInt("monedas");
monedas2= monedas2+premiomonedafinal2;
PlayerPrefs.SetInt("monedas", monedas2);
PlayerPrefs.DeleteKey("DDs");
PlayerPrefs.DeleteKey("DTs");
PlayerPrefs.DeleteKey("Caps");
PlayerPrefs.DeleteKey("Ales");
PlayerPrefs.DeleteKey("FalloM");
PlayerPrefs.DeleteKey("FalloR");
PlayerPrefs.DeleteKey("FalloE");
PlayerPrefs.DeleteKey("FalloA");
	}

	public void		SeguirM(){
		PlayerPrefs.DeleteKey("puntsfin");
		Application.LoadLevel("m1");
	}
	
}
