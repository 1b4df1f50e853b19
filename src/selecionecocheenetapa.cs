/*
 * Shows only the car object whose number matches the static cocheeligido set before this scene
 * loads; any value outside 1 to 4 hides all four.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


	[System.Serializable]
public class selecionecocheenetapa : MonoBehaviour
{
	/// <summary>
	/// Being static, the value set in the previous scene survives the scene load.
	/// </summary>
	[System.NonSerialized]
	public static int cocheeligido;
	public GameObject fiesta;
	public GameObject mini;
	public GameObject polo;
	public GameObject ds3;

	void Start () {
		if (cocheeligido == 1) {

			fiesta.SetActive (true);

		} else {
			fiesta.SetActive (false);


		}

		if (cocheeligido == 2) {

			mini.SetActive (true);

		} else {
			mini.SetActive (false);

		}

		if (cocheeligido == 3) {

			polo.SetActive (true);

		} else {
			polo.SetActive (false);

		}

		if (cocheeligido == 4) {

			ds3.SetActive (true);

		} else {
			ds3.SetActive (false);

		}






			
		
	}



}
