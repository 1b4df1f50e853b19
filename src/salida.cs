/*
 * Start countdown. Each second Timer plays the sound and lowers timer. At 0 it starts tiempo,
 * releases the car and wheel start locks, and destroys this object. In campeonato 0 to 2 the
 * countdown begins at once; otherwise it waits until cubosalida is deactivated.
 */
using UnityEngine;

public class salida : MonoBehaviour {
public float timer = 4;
public GUIStyle estilo;
public GameObject cubosalida;
public GameObject canvass;
public	bool	multi = false;
	// Use this for initialization
	void Start () {
		
		if(choques.campeonato==0 || choques.campeonato==1|| choques.campeonato==2){
		cubosalida.SetActive(false);
		canvass.SetActive(true);
		InvokeRepeating("Timer",1,1);
		}else{
		multi = true;
		canvass.SetActive(false);
		}
	}
	
	public void Timer2(){
		Activarcanvas();
		InvokeRepeating("Timer",1,1);
	}
	
	public void Timer(){
	audio.Play();
	timer -= 1;
	if(timer == 0) {
	CancelInvoke();
	tiempo.empezar=true;
	controldecoche.salida= false;
	controlRuedas.salida2= false;
	Destroy(this.gameObject);
	}
	}
	
	void  OnGUI (){
if(multi){
	if(!cubosalida.activeInHierarchy){
	Timer2();	
	// Cleared so that Timer2 starts only one repeating Invoke.
	multi=false;
GUI.Label(new Rect(Screen.width / 2-40, Screen.height / 2 + 0 , 0, 0), string.Empty+ timer, estilo);
}
}else
GUI.Label(new Rect(Screen.width / 2-40, Screen.height / 2 + 0 , 0, 0), string.Empty+ timer, estilo);
	
	}

	public void Activarcanvas(){
	canvass.SetActive(true);
	}	
}
