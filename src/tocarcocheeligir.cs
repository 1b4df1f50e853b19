/*
 * Clicking this object's collider stores its coche number as the chosen car and loads the etapas
 * scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


	[System.Serializable]
public class tocarcocheeligir : MonoBehaviour
{

	public int coche;

	void OnMouseDown(){
		selecionecocheenetapa.cocheeligido = coche;
		Application.LoadLevel ("etapas");

	}
}
