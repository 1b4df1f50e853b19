/*
 * Shows aTexture while any collider is inside this trigger, and plays the attached AudioSource
 * only when that collider is tagged "collider1".
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]

public class audio : MonoBehaviour {

	public	bool textura;
	public Texture aTexture;
	
	void Start () {

	// Keeps the clip silent until a tagged entry.
	audio.Stop();
		textura=false;
	}
	
		void OnTriggerEnter(Collider collider) {
		
	textura=true;
	
	if(collider.tag=="collider1"){
	audio.Play ();
	}
	}
	
	void OnTriggerExit(Collider collider) {

	textura=false;
	
	}

	
	
		
	 public void OnGUI()
	{
	
	if(textura) 
    GUI.DrawTexture(new Rect((Screen.width / 2.2f), Screen.height / 2 - Screen.height/2, Screen.width / 10, Screen.height / 6), aTexture);
    
	}
	
	}
