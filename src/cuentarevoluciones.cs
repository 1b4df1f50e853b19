using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


//* SCRIPT QUE CONTROLA LAS REVOLUCIONES DE LOS COCHES
public class cuentarevoluciones : MonoBehaviour {
    
	// variables enteras usadas por el script
	public int contador;
	public int contador2;
	public int corte;
	
	// bucle del script
	void Update () {
		Quaternion rotacion = transform.rotation;
		Vector3 angulos = rotacion.eulerAngles;
		angulos.z = contador2;
		rotacion.eulerAngles = angulos;
		transform.rotation = rotacion;
		// The value is negated so that higher revs turn the needle clockwise around z.
		contador2=-contador;
		
		// control que el contador no pase de 275
		if(contador <= 275){

			contador =controldecoche.cuetavueltas;
		}
		// At 275 and above, the value jitters between 260 and 273, since Random.Range excludes its
		// upper integer bound, which makes the needle bounce at the limiter.
		if(contador >= 275){
			corte = Random.Range(260,274);
			contador = corte;
		}
	}
}
