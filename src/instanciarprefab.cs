/*
 * Spawns the chosen car prefab at scene start and drives the note progress bars. slider follows
 * contnotas and slider2 follows contnotas2, the counters that notas222 raises and lowers as cars
 * pass note triggers. Static flags let other scripts hide the bars and show the reverse texture.
 */
using UnityEngine;
using UnityEngine.UI;
public class instanciarprefab : MonoBehaviour {
       [System.NonSerialized]
       public static bool barraestado = false;
       public int cocheEs;
       public float nmronotas=0.0F;
       public Texture aTextureatras;
       [System.NonSerialized]
       public static bool texturai = false;
       [System.NonSerialized]
       public static int contnotas=0;
       [System.NonSerialized]
       public static int contnotas2=0;
       public Slider slider;
public Slider slider2;

	
	void Awake(){
	// In championship mode 1 the car comes from the "CocheCamp" preference, otherwise from
	// eligeCar.selecCoche. Indices 0 to 11 each load one Resources prefab, and any other index
	// spawns nothing.
	if(choques.campeonato == 1)cocheEs=PlayerPrefs.GetInt("CocheCamp");
else
cocheEs=eligeCar.selecCoche;
	
	
	if(cocheEs==9){
	Instantiate(Resources.Load("POLOFINAL"));
	}
	

	
	if(cocheEs==1){
	Instantiate(Resources.Load("DSFINAL"));
	}
	
	if(cocheEs==2){
	Instantiate(Resources.Load("FIESTAFINAL"));
	}

	if(cocheEs==3){
	Instantiate(Resources.Load("MINIFINAL"));
	}
	if(cocheEs==4){
	Instantiate(Resources.Load("SUB06FINAL"));
	}
	if(cocheEs==5){
	Instantiate(Resources.Load("EVO6FINAL"));
	}

	if(cocheEs==6){
	Instantiate(Resources.Load("FOCUSFINAL"));
	}
	
	if(cocheEs==7){
	Instantiate(Resources.Load("SUBA00FINAL"));
	}
	
	if(cocheEs==8){
	Instantiate(Resources.Load("EVO9FINAL"));
	}

	if(cocheEs==0){
	Instantiate(Resources.Load("DELTAFINAL"));
	}

if(cocheEs==10){
	Instantiate(Resources.Load("205FINAL"));
	}
	
if(cocheEs==11){
	Instantiate(Resources.Load("AUDIFINAL"));
	}
	
	}
	
	void Start(){

	contnotas=0;
	contnotas2=0;

	barraestado=true;
	texturai=false;
	slider.gameObject.SetActive(true);
	
	// The second bar, for opponents, shows only when campeonato is outside 0 to 2.
	if(choques.campeonato==0 || choques.campeonato==1|| choques.campeonato==2)
	slider2.gameObject.SetActive(false);
	else
	slider2.gameObject.SetActive(true);

	}
	void OnGUI(){

	if(!barraestado){
	slider.gameObject.SetActive(false);
	slider2.gameObject.SetActive(false);
	}
	// Moves at most 1 per OnGUI call, so a jump from 3 to 5 notes shows as 4 and then 5.
	slider.value = Mathf.MoveTowards(slider.value, contnotas, 1);
	slider.maxValue = nmronotas;
	
	slider2.value = Mathf.MoveTowards(slider2.value, contnotas2, 1);
	slider2.maxValue = nmronotas;
	
	if(texturai)
    GUI.DrawTexture(new Rect((Screen.width / 2.2f), Screen.height / 2 - Screen.height/2, Screen.width / 12, Screen.height / 10), aTextureatras);
	}
	
	
	
}
