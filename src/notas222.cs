/*
 * Trigger for a pace note on the track. When the player's car enters, it flashes aTexture for 1.5
 * s, plays the note audio in the language set by espa and counts the note on instanciarprefab's
 * bar. If ayudafrenada is on, it also applies automatic braking. An opponent entering only counts
 * on the second bar.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (AudioSource))]
public class notas222 : MonoBehaviour {

public		int		adelante=0;
public		bool	notextura= false;

public		int		adelante2=0;
public		bool	textura=false;
public		Texture aTexture;

public	AudioClip espanol;
public	AudioClip ingles;
       [System.NonSerialized]
       public static bool espa= false;
       [System.NonSerialized]
       public static bool copiNo= false;
	   
	   	public		int		valordefreno =100;
	public		int		velominima =10;
	public		int		velocidad;
       [System.NonSerialized]
       public static bool ayudafrenada= false;
	public	int		tfreno;
		private	int		tfreno2;
	
	void Start () {
	
	tfreno2 = tfreno;
	if(espa){
	audio.clip = espanol;
	}else audio.clip = ingles;
	
	audio.Stop();
		textura=false;
	}
	

		void OnTriggerEnter(Collider collider) {

	
	if(collider.tag=="coche"){
	StartCoroutine (TiempoDenotas ());

	// Runs before the audio check so that a backwards pass, which sets notextura, stays silent.
	MarchaAtras();
	if(velocidad >= velominima){
		if(ayudafrenada){
		controldecoche.frenoautomatico = valordefreno;
		InvokeRepeating ("TiempoFreno", 1, 1);
		}
	}
	if(!notextura){
	if(!copiNo){
	audio.Play ();
	}
	}

	}
	if(collider.tag=="oponente"){
	MarchaAtras2();
	}
	
	}
	
	public	void OnGUI()
	{
	// velocidad is refreshed only here, truncated to an int, so the trigger uses the speed from
	// the latest OnGUI call.
	velocidad = (int)controldecoche.speed;

	if(espa){
	audio.clip = espanol;
	}else if(!espa)audio.clip = ingles;
	
	
	if(textura && !notextura)
    GUI.DrawTexture(new Rect((Screen.width / 2.2f), Screen.height / 2 - Screen.height/2, Screen.width / 10, Screen.height / 6), aTexture);
    
	}
	
	/// <summary>
	/// Called once a second. With tfreno 3 the calls at 1, 2 and 3 s leave 2, 1 and 0, and the
	/// third call releases the brake, cancels every Invoke on this script and restores the count.
	/// At exactly velominima the brake stays on.
	/// </summary>
	public void TiempoFreno(){
		tfreno2 --;
		if(velocidad >= velominima){
		controldecoche.frenoautomatico = valordefreno;
		}else if(velocidad <= velominima){
		controldecoche.frenoautomatico = 0;
		}
if(tfreno2 <= 0)
{
controldecoche.frenoautomatico = 0;
CancelInvoke ();
tfreno2 = tfreno;
}

	}
	
	IEnumerator TiempoDenotas(){
		textura=true;
		yield return new WaitForSeconds (1.5f);
		textura=false;
	}
	
	
	void  MarchaAtras(){
	// Every second entry into the same trigger is the pass back through it: the count, raised by 1
	// first, is wound back by 2, so the bar is where it was before the note, and the reverse
	// signal is set.
	if(adelante == 0 || adelante == 1){
	instanciarprefab.texturai=false;
	notextura=false;
	adelante++;
	instanciarprefab.contnotas ++;
	}
	
	if(adelante == 2)
	{
	instanciarprefab.texturai=true;
	notextura=true;
	adelante=0;
	instanciarprefab.contnotas -=2;
	controldecoche.senalAtras =true;
	}
	
	
	
	}
	
	/// <summary>
	/// Same second-pass rule for opponents, on the second counter.
	/// </summary>
	void  MarchaAtras2(){
	if(adelante2 == 0 || adelante2 == 1){
	adelante2++;
	instanciarprefab.contnotas2 ++;
	}
	
	if(adelante2 == 2)
	{
	adelante2=0;
	instanciarprefab.contnotas2 -=2;
	}


	}
	
}
