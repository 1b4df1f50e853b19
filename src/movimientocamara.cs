/*
 * Slides this object along x between 0 and 30 in steps of 10, using two unlabeled buttons drawn on
 * each GUI pass.
 */
using UnityEngine;


	[System.Serializable]
public class movimientocamara : MonoBehaviour {

	public int posicion=0;



	void OnGUI(){


		// This applies the value from the previous pass, so a click shows on the next OnGUI call.
		Vector3 coordenadalada = transform.position;
		coordenadalada.x=posicion;
		transform.position = coordenadalada;





		if (GUI.Button (new Rect (0, Screen.height / 2 -Screen.width/10-Screen.width/20, Screen.width / 5, Screen.width/15 ), "")) posicion=posicion+10;
		if (GUI.Button (new Rect (0, Screen.height / 2 -Screen.width/10+Screen.width/10, Screen.width / 5, Screen.width/15 ), "")) posicion=posicion-10;


		// Clamping after the buttons undoes a step past either bound, e.g. 30 + 10 becomes 30.
		if (posicion < 0)posicion=0;
		if (posicion > 30)posicion=30;

	}




}
