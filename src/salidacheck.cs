/*
 * Shows a 30-second countdown in guiText. It ticks on real time, so Time.timeScale does not affect
 * it. At 0 it loads "PERDER" and resets to 30.
 */
using UnityEngine;

public class salidacheck : MonoBehaviour
{
       public AudioSource sonido;
       [System.NonSerialized]
       public static float Tiempo;
	   public 	float 	Retardo ;
       [System.NonSerialized]
       public static int contador = 30;
       public salidacheck()
       {
              Retardo = 1f;
       }

	void Start(){
	
	sonido.enabled=false;
	}
	    void Update()
    {
    float myx = Screen.width/5;
    float myy =  Screen.height/3;
    
    guiText.pixelOffset = new Vector2(myx, myy);
        // We assign the int contador variable to the guiText
        guiText.text = contador.ToString();
        if (Tiempo <= Time.realtimeSinceStartup)
        {
            contador -= 1;
            Tiempo = Time.realtimeSinceStartup + Retardo;
        }
		
		// At 4 both checks match and the second one wins, so the sound plays only from 3 down.
		if( contador <= 4){
		sonido.enabled=true;
		}
		if( contador >= 4){
		sonido.enabled=false;
		}
if(contador == 0){
Application.LoadLevel("PERDER");
contador = 30;
}

    }
}
