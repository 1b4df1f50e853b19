/*
 * After a one-second wait, writes the coins earned on a track into this object's Text, with one
 * line each for completion, finishing position and record. The amounts are read once from static
 * fields of other classes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Monedasganadas : MonoBehaviour {
		Text mone;
int traduc3;
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(1);
		traduc3 = PlayerPrefs.GetInt("Idioma");
		mone = GetComponent<Text>();
		
		// 0 gives English and 1 gives Spanish; any other value leaves the text unchanged.
		if(traduc3==0)
		mone.text = "-complete track:  +" + Finaltramo.recompensa + "$" +"\n"+ 
		"-for you position: +" + ordenarposicionesfinal.MonedasParaPlayer + "$" +"\n"+
		"-record:               +" + recordstramos.MonedasParaPlayer2 + "$";
		else if(traduc3==1)
		mone.text = "-tramo completado: +" + Finaltramo.recompensa + "$" +"\n"+ 
		"-por tu posición:      +" + ordenarposicionesfinal.MonedasParaPlayer + "$" +"\n"+
		"-record:                   +" + recordstramos.MonedasParaPlayer2 + "$";
	}
}
