/*
 * Builds a championship standings table for ten drivers: the player and nine named rivals. Start
 * loads each driver's running total from PlayerPrefs, first deleting the saved totals when the
 * static borrarO flag is set. When a collider tagged "coche" enters the trigger and two static
 * flags on tiempototatrally are true, OnTriggerEnter adds each driver's static round points to the
 * totals, pushes tied totals apart, sorts them and fills the thirty Text fields, leader first.
 * Guardar writes the totals back under the same keys Start reads, so progress carries over only if
 * it runs before the next Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class ordenarcampeonato : MonoBehaviour {
	
	/// <summary>
	/// Set true only when the active scene is named "GT6"; in that case the player's finishing
	/// position is also saved under "Final".
	/// </summary>
	public bool finalcha;
	
	/// <summary>
	/// Points earned in the current round, one static per driver. This class only reads them: it
	/// adds them to both sets of totals and shows them with a leading "+".
	/// </summary>
	static public int mplayer;
	static public int mRolh;
	static public int mMcrae;
	static public int mKankunen;
	static public int mSainz;
	static public int mHirvonen;
	static public int mBurns;
	static public int mSalonen;
	static public int mAlen;
	static public int mSordo;
	
	/// <summary>
	/// The player's position counted from the top, with 0 for the leader, computed as 9 minus the
	/// player's index in the ascending array.
	/// </summary>
	public int puntosfin;
	
	/// <summary>
	/// Championship totals loaded in Start. After tie-breaking, these are the values that are
	/// sorted and shown.
	/// </summary>
	public int fplayer;
	public int fRolh;
	public int fMcrae;
	public int fKankunen;
	public int fSainz;
	public int fHirvonen;
	public int fBurns;
	public int fSalonen;
	public int fAlen;
	public int fSordo;
	public string nplayer = "PLAYER";
	public string nRolh = "W.Rolh";
	public string nMcrae = "C.Mcrae";
	public string nKankunen = "J.Kankunen";
	public string nSainz = "C.Sainz";
	public string nHirvonen = "M.Hirvonen";
	public string nBurns = "R.Burns";
	public string nSalonen = "T.Salonen";
	public string nAlen = "M.Alen";
	public string nSordo = "D.Sordo";
	public Text pt1;
	public Text pt2;
	public Text pt3;
	public Text pt4;
	public Text pt5;
	public Text pt6;
	public Text pt7;
	public Text pt8;
	public Text pt9;
	public Text pt10;
	public Text pmt1;
	public Text pmt2;
	public Text pmt3;
	public Text pmt4;
	public Text pmt5;
	public Text pmt6;
	public Text pmt7;
	public Text pmt8;
	public Text pmt9;
	public Text pmt10;
	public Text posicionsp1;
	public Text posicionsp2;
	public Text posicionsp3;
	public Text posicionsp4;
	public Text posicionsp5;
	public Text posicionsp6;
	public Text posicionsp7;
	public Text posicionsp8;
	public Text posicionsp9;
	public Text posicionsp10;
	/// <summary>
	/// Parallel arrays filled in ascending order of total, so index 9 holds the leader and index 0
	/// holds last place.
	/// </summary>
	public string[] nombres2 = new string[10];
	public int[] puntosm = new int[10];
	public int[] puntosfinales = new int[10];
	/// <summary>
	/// Sums of round points kept only in this component. They are not loaded from PlayerPrefs, so
	/// they start at 0 each time the component is created, and they are never tie-broken.
	/// </summary>
	public int pfinalesplayer;
	public int pfinalesRolh;
	public int pfinalesMcrae;
	public int pfinalesKankunen;
	public int pfinalesSainz;
	public int pfinalesHirvonen;
	public int pfinalesBurns;
	public int pfinalesSalonen;
	public int pfinalesAlen;
	public int pfinalesSordo;
	/// <summary>
	/// Static flag checked in Start; when it is true, the saved totals are deleted before loading.
	/// </summary>
	public static bool borrarO;

	public void Start(){
		if (Application.loadedLevelName == "GT6") finalcha = true;
		else finalcha = false;
		if (borrarO == true) {
			// Once these keys are deleted, the GetInt calls below return their default of 0, so
			// every driver starts from zero.
			PlayerPrefs.DeleteKey ("Player Score");
			PlayerPrefs.DeleteKey ("Rolh Score");
			PlayerPrefs.DeleteKey ("Mcrae Score");
			PlayerPrefs.DeleteKey ("Kankunen Score");
			PlayerPrefs.DeleteKey ("Sainz Score");
			PlayerPrefs.DeleteKey ("Hirvonen Score");
			PlayerPrefs.DeleteKey ("Burns Score");
			PlayerPrefs.DeleteKey ("Salonen Score");
			PlayerPrefs.DeleteKey ("Alen Score");
			PlayerPrefs.DeleteKey ("Sordo Score");
		}
		fplayer = PlayerPrefs.GetInt ("Player Score");
		fRolh = PlayerPrefs.GetInt ("Rolh Score");
		fMcrae = PlayerPrefs.GetInt ("Mcrae Score");
		fKankunen = PlayerPrefs.GetInt ("Kankunen Score");
		fSainz = PlayerPrefs.GetInt ("Sainz Score");
		fHirvonen = PlayerPrefs.GetInt ("Hirvonen Score");
		fBurns = PlayerPrefs.GetInt ("Burns Score");
		fSalonen = PlayerPrefs.GetInt ("Salonen Score");
		fAlen = PlayerPrefs.GetInt ("Alen Score");
		fSordo = PlayerPrefs.GetInt ("Sordo Score");
	}

	/// <summary>
	/// Unity runs this as a coroutine, so the flags and round points are read half a second after
	/// entry rather than at the moment of contact.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider collider)
	{
		yield return new WaitForSeconds (0.5f);
		// Every entry that passes this check adds the round points once more; nothing here clears
		// the flags or the m values.
		if (collider.tag == "coche" && tiempototatrally.camppunts == true && tiempototatrally.pasararally == true) {
			pfinalesplayer = pfinalesplayer + ordenarcampeonato.mplayer;
			pfinalesRolh = pfinalesRolh + ordenarcampeonato.mRolh;
			pfinalesMcrae = pfinalesMcrae + ordenarcampeonato.mMcrae;
			pfinalesKankunen = pfinalesKankunen + ordenarcampeonato.mKankunen;
			pfinalesSainz = pfinalesSainz + ordenarcampeonato.mSainz;
			pfinalesHirvonen = pfinalesHirvonen + ordenarcampeonato.mHirvonen;
			pfinalesBurns = pfinalesBurns + ordenarcampeonato.mBurns;
			pfinalesSalonen = pfinalesSalonen + ordenarcampeonato.mSalonen;
			pfinalesAlen = pfinalesAlen + ordenarcampeonato.mAlen;
			pfinalesSordo = pfinalesSordo + ordenarcampeonato.mSordo;
			fplayer = fplayer + ordenarcampeonato.mplayer;
			fRolh = fRolh + ordenarcampeonato.mRolh;
			fMcrae = fMcrae + ordenarcampeonato.mMcrae;
			fKankunen = fKankunen + ordenarcampeonato.mKankunen;
			fSainz = fSainz + ordenarcampeonato.mSainz;
			fHirvonen = fHirvonen + ordenarcampeonato.mHirvonen;
			fBurns = fBurns + ordenarcampeonato.mBurns;
			fSalonen = fSalonen + ordenarcampeonato.mSalonen;
			fAlen = fAlen + ordenarcampeonato.mAlen;
			fSordo = fSordo + ordenarcampeonato.mSordo;
			// Breaks ties by raising a driver's total until it differs from all nine others,
			// starting with the player and then each rival in declaration order. A later loop
			// never changes an earlier driver, and each loop leaves its driver distinct from all
			// current values, so afterwards all ten totals differ. Example: player 10, Rolh 10,
			// Mcrae 11 makes the player 11, then 12, while Rolh stays at 10.
			while (fplayer == fRolh || fplayer == fMcrae || fplayer == fKankunen || fplayer == fSainz || fplayer == fHirvonen || fplayer == fBurns || fplayer == fSalonen || fplayer == fAlen || fplayer == fSordo) {
				fplayer = fplayer + 1; //Si tenen els punts iguals en sumar es fa la comprovacio i si es iguala algun dels punts al mateix temps s'el suma 1
			}
			while (fRolh == fplayer || fRolh == fMcrae || fRolh == fKankunen || fRolh == fSainz || fRolh == fHirvonen || fRolh == fBurns || fRolh == fSalonen || fRolh == fAlen || fRolh == fSordo) {
				fRolh = fRolh + 1;
			}
			while (fMcrae == fRolh || fMcrae == fplayer || fMcrae == fKankunen || fMcrae == fSainz || fMcrae == fHirvonen || fMcrae == fBurns || fMcrae == fSalonen || fMcrae == fAlen || fMcrae == fSordo) {
				fMcrae = fMcrae + 1;
			}
			while (fKankunen == fRolh || fKankunen == fMcrae || fKankunen == fplayer || fKankunen == fSainz || fKankunen == fHirvonen || fKankunen == fBurns || fKankunen == fSalonen || fKankunen == fAlen || fKankunen == fSordo) {
				fKankunen = fKankunen + 1;
			}
			while (fSainz == fRolh || fSainz == fMcrae || fSainz == fKankunen || fSainz == fplayer || fSainz == fHirvonen || fSainz == fBurns || fSainz == fSalonen || fSainz == fAlen || fSainz == fSordo) {
				fSainz = fSainz + 1;
			}
			while (fHirvonen == fRolh || fHirvonen == fMcrae || fHirvonen == fKankunen || fHirvonen == fSainz || fHirvonen == fplayer || fHirvonen == fBurns || fHirvonen == fSalonen || fHirvonen == fAlen || fHirvonen == fSordo) {
				fHirvonen = fHirvonen + 1;
			}
			while (fBurns == fRolh || fBurns == fMcrae || fBurns == fKankunen || fBurns == fSainz || fBurns == fHirvonen || fBurns == fplayer || fBurns == fSalonen || fBurns == fAlen || fBurns == fSordo) {
				fBurns = fBurns + 1;
			}
			while (fSalonen == fRolh || fSalonen == fMcrae || fSalonen == fKankunen || fSalonen == fSainz || fSalonen == fHirvonen || fSalonen == fBurns || fSalonen == fplayer || fSalonen == fAlen || fSalonen == fSordo) {
				fSalonen = fSalonen + 1;
			}
			while (fAlen == fRolh || fAlen == fMcrae || fAlen == fKankunen || fAlen == fSainz || fAlen == fHirvonen || fAlen == fBurns || fAlen == fSalonen || fAlen == fplayer || fAlen == fSordo) {
				fAlen = fAlen + 1;
			}
			while (fSordo == fRolh || fSordo == fMcrae || fSordo == fKankunen || fSordo == fSainz || fSordo == fHirvonen || fSordo == fBurns || fSordo == fSalonen || fSordo == fAlen || fSordo == fplayer) {
				fSordo = fSordo + 1;
			}
			// Stores the player's total after tie adjustment.
			PlayerPrefs.SetInt ("puntsfin", fplayer);
			int[] puntosf = {fplayer ,fRolh, fMcrae, fKankunen, fSainz, fHirvonen, fBurns, fSalonen, fAlen, fSordo}; 
			// Sorts ascending. Because all totals are now distinct, each slot matches exactly one
			// driver in the checks below.
			System.Array.Sort (puntosf); //s'el ordena per puntacio
			int i = 0;
			while (i < puntosf.Length) { //mira cada un dels valors que ens tal
				if (puntosf [i] == fplayer) { //l'array puntosf es posat en ordre de 0 a el numero mes alt
					nombres2 [i] = nplayer;
					puntosm [i] = mplayer;
					puntosfinales [i] = pfinalesplayer;
					if (finalcha == true) {
						// Example: if the player has the highest total, i is 9 and puntosfin is 0;
						// if the player has the lowest, i is 0 and puntosfin is 9.
						puntosfin = (i - 9) * -1;
						PlayerPrefs.SetInt ("Final", puntosfin);
					}
				}
				if (puntosf [i] == fRolh) {
					nombres2 [i] = nRolh;
					puntosm [i] = mRolh;
					puntosfinales [i] = pfinalesRolh;
				}
				if (puntosf [i] == fMcrae) {
					nombres2 [i] = nMcrae;
					puntosm [i] = mMcrae;
					puntosfinales [i] = pfinalesMcrae;
				}
				if (puntosf [i] == fKankunen) {
					nombres2 [i] = nKankunen;
					puntosm [i] = mKankunen;
					puntosfinales [i] = pfinalesKankunen;
				}
				if (puntosf [i] == fSainz) {
					nombres2 [i] = nSainz;
					puntosm [i] = mSainz;
					puntosfinales [i] = pfinalesSainz;
				}
				if (puntosf [i] == fHirvonen) {
					nombres2 [i] = nHirvonen;
					puntosm [i] = mHirvonen;
					puntosfinales [i] = pfinalesHirvonen;
				}
				if (puntosf [i] == fBurns) {
					nombres2 [i] = nBurns;
					puntosm [i] = mBurns;
					puntosfinales [i] = pfinalesBurns;
				}
				if (puntosf [i] == fSalonen) {
					nombres2 [i] = nSalonen;
					puntosm [i] = mSalonen;
					puntosfinales [i] = pfinalesSalonen;
				}
				if (puntosf [i] == fAlen) {
					nombres2 [i] = nAlen;
					puntosm [i] = mAlen;
					puntosfinales [i] = pfinalesAlen;
				}
				if (puntosf [i] == fSordo) {
					nombres2 [i] = nSordo;
					puntosm [i] = mSordo;
					puntosfinales [i] = pfinalesSordo;
				}
				i++;
			}
			// Rows run from the leader down: the field ending in 1 reads index 9 of its array, and
			// the one ending in 10 reads index 0.
			posicionsp1.text = "" + nombres2[9];
			posicionsp2.text = "" + nombres2[8];
			posicionsp3.text = "" + nombres2[7];
			posicionsp4.text = "" + nombres2[6];
			posicionsp5.text = "" + nombres2[5];
			posicionsp6.text = "" + nombres2[4];
			posicionsp7.text = "" + nombres2[3];
			posicionsp8.text = "" + nombres2[2];
			posicionsp9.text = "" + nombres2[1];
			posicionsp10.text = "" + nombres2[0];
			// Totals come from puntosf, the sorted tie-adjusted values, so they line up row for
			// row with nombres2.
			pt1.text = "" + puntosf[9];
			pt2.text = "" + puntosf[8];
			pt3.text = "" + puntosf[7];
			pt4.text = "" + puntosf[6];
			pt5.text = "" + puntosf[5];
			pt6.text = "" + puntosf[4];
			pt7.text = "" + puntosf[3];
			pt8.text = "" + puntosf[2];
			pt9.text = "" + puntosf[1];
			pt10.text = "" + puntosf[0];
			// Round points for the same driver order, prefixed with "+".
			pmt1.text = "+" + puntosm [9];
			pmt2.text = "+" + puntosm [8];
			pmt3.text = "+" + puntosm [7];
			pmt4.text = "+" + puntosm [6];
			pmt5.text = "+" + puntosm [5];
			pmt6.text = "+" + puntosm [4];
			pmt7.text = "+" + puntosm [3];
			pmt8.text = "+" + puntosm [2];
			pmt9.text = "+" + puntosm [1];
			pmt10.text = "+" + puntosm [0];
		}
	}

	/// <summary>
	/// Persists the tie-adjusted totals, so a tie adjustment made in one round carries into the
	/// next. Nothing in this class calls it.
	/// </summary>
	public void Guardar(){
		PlayerPrefs.SetInt ("Player Score", fplayer);
		PlayerPrefs.SetInt ("Rolh Score", fRolh);
		PlayerPrefs.SetInt ("Mcrae Score", fMcrae);
		PlayerPrefs.SetInt ("Kankunen Score", fKankunen);
		PlayerPrefs.SetInt ("Sainz Score", fSainz);
		PlayerPrefs.SetInt ("Hirvonen Score", fHirvonen);
		PlayerPrefs.SetInt ("Burns Score", fBurns);
		PlayerPrefs.SetInt ("Salonen Score", fSalonen);
		PlayerPrefs.SetInt ("Alen Score", fAlen);
		PlayerPrefs.SetInt ("Sordo Score", fSordo);
	}
}
