/*
 * Builds the final classification of a rally stage when the player's car reaches this trigger, and
 * keeps running totals of stage times for the player and nine rivals. Start picks the rival stage
 * times from Tetapas by scene name and copies them into per-driver fields. When choques.campeonato
 * is 1, it also loads the saved totals from PlayerPrefs, zeroing them on any first stage.
 * OnTriggerEnter reads the player's time, makes all ten times distinct, adds them to the static
 * totals, sorts them and fills ten rows of names, times and gaps. CalcularMSC and CalcularDiff
 * pass data through fields: tempoInI goes in, tempoInS and tempoInDIFF come out, and tempoPrimeiro
 * must be set before any gap is computed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
[Serializable]
public class ordenarposicionesfinal : MonoBehaviour {
	[NonSerialized]
	public static int gtplayer;
	[NonSerialized]
	public static int gtRolh;
	[NonSerialized]
	public static int gtMcrae;
	[NonSerialized]
	public static int gtKankunen;
	[NonSerialized]
	public static int gtSainz;
	[NonSerialized]
	public static int gtHirvonen;
	[NonSerialized]
	public static int gtBurns;
	[NonSerialized]
	public static int gtSalonen;
	[NonSerialized]
	public static int gtAlen;
	[NonSerialized]
	public static int gtSordo;
	[NonSerialized]
	public static int MonedasParaPlayer;
	/// <summary>
	/// Stage times of the ten drivers in hundredths of a second, as CalcularMSC reads them. The
	/// rivals' times come from Tetapas in Start and the player's from Finaltramo.centesimastotal on
	/// the trigger. Any of them may be raised by a few hundredths so that no two are equal.
	/// </summary>
	public int tplayer;
	public int tRolh;
	public int tMcrae;
	public int tKankunen;
	public int tSainz;
	public int tHirvonen;
	public int tBurns;
	public int tSalonen;
	public int tAlen;
	public int tSordo;
	/// <summary>
	/// Input of CalcularMSC and CalcularDiff; it must hold the driver's time before either is
	/// called.
	/// </summary>
	public int tempoInI;
	/// <summary>
	/// Display names written into the nombres slots; the player's row is the one labelled with
	/// nplayer.
	/// </summary>
	public string nplayer="PLAYER";
	public string nRolh="W.Rolh";
	public string nMcrae="C.Mcrae";
	public string nKankunen="J.Kankunen";
	public string nSainz="C.Sainz";
	public string nHirvonen="M.Hirvonen";
	public string nBurns="R.Burns";
	public string nSalonen="T.Salonen";
	public string nAlen="M.Alen";
	public string nSordo="D.Sordo";
	/// <summary>
	/// Formatted stage times per driver; the values that end up shown are the ones the ranking loop
	/// copies from tempoInS.
	/// </summary>
	public string tempoplayer;
	public string tempoRolh;
	public string tempoMcrae;
	public string tempoKankunen;
	public string tempoSainz;
	public string tempoHirvonen;
	public string tempoBurns;
	public string tempoSalonen;
	public string tempoAlen;
	public string tempoSordo;
	/// <summary>
	/// Output of CalcularMSC, read right after each call.
	/// </summary>
	public string tempoInS;
	/// <summary>
	/// Gap strings per driver, set in the ranking loop from tempoInDIFF.
	/// </summary>
	public string tempoplayerDIFF;
	public string tempoRolhDIFF;
	public string tempoMcraeDIFF;
	public string tempoKankunenDIFF;
	public string tempoSainzDIFF;
	public string tempoHirvonenDIFF;
	public string tempoBurnsDIFF;
	public string tempoSalonenDIFF;
	public string tempoAlenDIFF;
	public string tempoSordoDIFF;
	public string tempoInDIFF;
	/// <summary>
	/// Text fields for the ten rows of the result table, row 1 being the fastest. Names, times and
	/// gaps go to posicionsN, tempoN and tempoNDIFF for the same N.
	/// </summary>
	public UnityEngine.UI.Text posicions1;
	public UnityEngine.UI.Text posicions2;
	public UnityEngine.UI.Text posicions3;
	public UnityEngine.UI.Text posicions4;
	public UnityEngine.UI.Text posicions5;
	public UnityEngine.UI.Text posicions6;
	public UnityEngine.UI.Text posicions7;
	public UnityEngine.UI.Text posicions8;
	public UnityEngine.UI.Text posicions9;
	public UnityEngine.UI.Text posicions10;
	public UnityEngine.UI.Text tempo1;
	public UnityEngine.UI.Text tempo2;
	public UnityEngine.UI.Text tempo3;
	public UnityEngine.UI.Text tempo4;
	public UnityEngine.UI.Text tempo5;
	public UnityEngine.UI.Text tempo6;
	public UnityEngine.UI.Text tempo7;
	public UnityEngine.UI.Text tempo8;
	public UnityEngine.UI.Text tempo9;
	public UnityEngine.UI.Text tempo10;
	public UnityEngine.UI.Text tempo1DIFF;
	public UnityEngine.UI.Text tempo2DIFF;
	public UnityEngine.UI.Text tempo3DIFF;
	public UnityEngine.UI.Text tempo4DIFF;
	public UnityEngine.UI.Text tempo5DIFF;
	public UnityEngine.UI.Text tempo6DIFF;
	public UnityEngine.UI.Text tempo7DIFF;
	public UnityEngine.UI.Text tempo8DIFF;
	public UnityEngine.UI.Text tempo9DIFF;
	public UnityEngine.UI.Text tempo10DIFF;
	/// <summary>
	/// Scratch parts of a formatted time, written by CalcularMSC: whole minutes, total seconds,
	/// seconds within the minute, and hundredths.
	/// </summary>
	public int minu;
	public int seg;
	public int seg2;
	public int cente;
	/// <summary>
	/// Result rows by finishing place, indexed 0 to 9 in sorted order: formatted times, gaps to the
	/// fastest, and names.
	/// </summary>
	public UnityScript.Lang.Array tiempoMSC=new UnityScript.Lang.Array();
	public UnityScript.Lang.Array atiempodiff=new UnityScript.Lang.Array();
	public UnityScript.Lang.Array nombres=new UnityScript.Lang.Array();
	/// <summary>
	/// Scratch for CalcularDiff: the absolute gap in hundredths, then its minutes, total seconds,
	/// seconds within the minute, and hundredths.
	/// </summary>
	public int difCente;
	public int minudiff;
	public int segdiff;
	public int seg2diff;
	public int centediff;
	/// <summary>
	/// Smallest of the ten stage times after sorting, and the base of every gap; it must be set
	/// before the first CalcularDiff call.
	/// </summary>
	public int tempoPrimeiro;
	       
	/// <summary>
	/// Each listed scene name maps to one Tetapas call. A name not in the list calls none, so the t
	/// fields take whatever Tetapas already holds.
	/// </summary>
	public void  Start (){
		// Scene names are a rally prefix (none, J, A, F or G) followed by T and the stage number 1
		// to 6. For each rally, camppunts is false on stages 1 to 5 and true only on stage 6.
		if (Application.loadedLevelName == "T1") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposUsaT1();
		}
		if (Application.loadedLevelName == "T2") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposUsaT2();
		}
		if (Application.loadedLevelName == "T3") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposUsaT3();
		}
		if (Application.loadedLevelName == "T4") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposUsaT4();
		}
		if (Application.loadedLevelName == "T5") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposUsaT5();
		}
		if (Application.loadedLevelName == "T6") {
			tiempototatrally.camppunts=true;
			Tetapas.TiemposUsaT6();
		}
		if (Application.loadedLevelName == "JT1") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposJapT1();
		}
		if (Application.loadedLevelName == "JT2") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposJapT2();
		}
		if (Application.loadedLevelName == "JT3") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposJapT3();
		}
		if (Application.loadedLevelName == "JT4") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposJapT4();
		}
		if (Application.loadedLevelName == "JT5") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposJapT5();
		}
		if (Application.loadedLevelName == "JT6") {
			tiempototatrally.camppunts=true;
			Tetapas.TiemposJapT6();
		}
		if (Application.loadedLevelName == "AT1") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposAusT1();
		}
		if (Application.loadedLevelName == "AT2") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposAusT2();
		}
		if (Application.loadedLevelName == "AT3") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposAusT3();
		}
		if (Application.loadedLevelName == "AT4") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposAusT4();
		}
		if (Application.loadedLevelName == "AT5") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposAusT5();
		}
		if (Application.loadedLevelName == "AT6") {
			tiempototatrally.camppunts=true;
			Tetapas.TiemposAusT6();
		}
		if (Application.loadedLevelName == "FT1") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposFinT1();
		}
		if (Application.loadedLevelName == "FT2") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposFinT2();
		}
		if (Application.loadedLevelName == "FT3") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposFinT3();
		}
		if (Application.loadedLevelName == "FT4") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposFinT4();
		}
		if (Application.loadedLevelName == "FT5") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposFinT5();
		}
		if (Application.loadedLevelName == "FT6") {
			tiempototatrally.camppunts=true;
			Tetapas.TiemposFinT6();
		}
		if (Application.loadedLevelName == "GT1") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposGBT1();
		}
		if (Application.loadedLevelName == "GT2") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposGBT2();
		}
		if (Application.loadedLevelName == "GT3") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposGBT3();
		}
		if (Application.loadedLevelName == "GT4") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposGBT4();
		}
		if (Application.loadedLevelName == "GT5") {
			tiempototatrally.camppunts=false;
			Tetapas.TiemposGBT5();
		}
		if (Application.loadedLevelName == "GT6") {
			tiempototatrally.camppunts=true;
			Tetapas.TiemposGBT6();
		}
		// Copied after the scene-specific Tetapas call. The tie adjustments in OnTriggerEnter
		// change only these copies, not Tetapas.
		tRolh = Tetapas.Rolh;
		tMcrae = Tetapas.Mcrae;
		tKankunen = Tetapas.Kankunen;
		tSainz = Tetapas.Sainz;
		tHirvonen = Tetapas.Hirvonen;
		tBurns = Tetapas.Burns;
		tSalonen = Tetapas.Salonen;
		tAlen = Tetapas.Alen;
		tSordo = Tetapas.Sordo;
		// With borrarOp set, the saved totals are removed. PlayerPrefs.GetInt then returns 0 for
		// each missing key, so the load below starts every total at zero.
		if (borrarOp) {
			PlayerPrefs.DeleteKey("Player tScore");
			PlayerPrefs.DeleteKey("Rolh tScore");
			PlayerPrefs.DeleteKey("Mcrae tScore");
			PlayerPrefs.DeleteKey("Kankunen tScore");
			PlayerPrefs.DeleteKey("Sainz tScore");
			PlayerPrefs.DeleteKey("Hirvonen tScore");
			PlayerPrefs.DeleteKey("Burns tScore");
			PlayerPrefs.DeleteKey("Salonen tScore");
			PlayerPrefs.DeleteKey("Alen tScore");
			PlayerPrefs.DeleteKey("Sordo tScore");
		}
		// Totals are loaded from PlayerPrefs only when choques.campeonato is 1; otherwise the
		// static totals keep their in-memory values.
		if (choques.campeonato == 1) {
			gtplayer = PlayerPrefs.GetInt("Player tScore");
			gtRolh = PlayerPrefs.GetInt("Rolh tScore");
			gtMcrae = PlayerPrefs.GetInt("Mcrae tScore");
			gtKankunen = PlayerPrefs.GetInt("Kankunen tScore");
			gtSainz = PlayerPrefs.GetInt("Sainz tScore");
			gtHirvonen = PlayerPrefs.GetInt("Hirvonen tScore");
			gtBurns = PlayerPrefs.GetInt("Burns tScore");
			gtSalonen = PlayerPrefs.GetInt("Salonen tScore");
			gtAlen = PlayerPrefs.GetInt("Alen tScore");
			gtSordo = PlayerPrefs.GetInt("Sordo tScore");
			// On the first stage of each rally, the totals are zeroed in memory and the zeros are
			// saved, overwriting whatever was loaded just above.
			if (Application.loadedLevelName == "T1" || (Application.loadedLevelName == "JT1" || (Application.loadedLevelName == "AT1" || (Application.loadedLevelName == "FT1" || Application.loadedLevelName == "GT1")))) {
				gtplayer = 0;
				gtRolh = 0;
				gtMcrae = 0;
				gtKankunen = 0;
				gtSainz = 0;
				gtHirvonen = 0;
				gtBurns = 0;
				gtSalonen = 0;
				gtAlen = 0;
				gtSordo = 0;
				PlayerPrefs.SetInt("Player tScore", gtplayer);
				PlayerPrefs.SetInt("Rolh tScore", gtRolh);
				PlayerPrefs.SetInt("Mcrae tScore", gtMcrae);
				PlayerPrefs.SetInt("Kankunen tScore", gtKankunen);
				PlayerPrefs.SetInt("Sainz tScore", gtSainz);
				PlayerPrefs.SetInt("Hirvonen tScore", gtHirvonen);
				PlayerPrefs.SetInt("Burns tScore", gtBurns);
				PlayerPrefs.SetInt("Salonen tScore", gtSalonen);
				PlayerPrefs.SetInt("Alen tScore", gtAlen);
				PlayerPrefs.SetInt("Sordo tScore", gtSordo);
			}
		}
	}
	
	/// <summary>
	/// Ranks the stage only when a collider tagged "coche" enters; other colliders are ignored.
	/// </summary>
	public void  OnTriggerEnter ( Collider collider  ){
		if (collider.tag == "coche") {
			// The loops after this line take each driver in turn, player first, and raise that
			// driver's time by one hundredth until it equals no other. A loop changes only its own
			// driver, so once all ten have run, every time is distinct. Example: player 5000, Rolh
			// 5000 and Mcrae 5001 end as player 5002, Rolh 5000 and Mcrae 5001. This uniqueness
			// lets the ranking loop match each sorted slot to exactly one driver.
			tplayer = Finaltramo.centesimastotal;
			while (tplayer == tMcrae || (tplayer == tRolh || (tplayer == tKankunen || (tplayer == tSainz || (tplayer == tHirvonen || (tplayer == tBurns || (tplayer == tSalonen || (tplayer == tAlen || tplayer == tSordo)))))))) tplayer++;
			while (tRolh == tplayer || (tRolh == tMcrae || (tRolh == tKankunen || (tRolh == tSainz || (tRolh == tHirvonen || (tRolh == tBurns || (tRolh == tSalonen || (tRolh == tAlen || tRolh == tSordo)))))))) tRolh++;
			while (tMcrae == tRolh || (tMcrae == tplayer || (tMcrae == tKankunen || (tMcrae == tSainz || (tMcrae == tHirvonen || (tMcrae == tBurns || (tMcrae == tSalonen || (tMcrae == tAlen || tMcrae == tSordo)))))))) tMcrae++;
			while (tKankunen == tRolh || (tKankunen == tMcrae || (tKankunen == tplayer || (tKankunen == tSainz || (tKankunen == tHirvonen || (tKankunen == tBurns || (tKankunen == tSalonen || (tKankunen == tAlen || tKankunen == tSordo)))))))) tKankunen++;
			while (tSainz == tRolh || (tSainz == tMcrae || (tSainz == tKankunen || (tSainz == tplayer || (tSainz == tHirvonen || (tSainz == tBurns || (tSainz == tSalonen || (tSainz == tAlen || tSainz == tSordo)))))))) tSainz++;
			while (tHirvonen == tRolh || (tHirvonen == tMcrae || (tHirvonen == tKankunen || (tHirvonen == tSainz || (tHirvonen == tplayer || (tHirvonen == tBurns || (tHirvonen == tSalonen || (tHirvonen == tAlen || tHirvonen == tSordo)))))))) tHirvonen++;
			while (tBurns == tRolh || (tBurns == tMcrae || (tBurns == tKankunen || (tBurns == tSainz || (tBurns == tHirvonen || (tBurns == tplayer || (tBurns == tSalonen || (tBurns == tAlen || tBurns == tSordo)))))))) tBurns++;
			while (tSalonen == tRolh || (tSalonen == tMcrae || (tSalonen == tKankunen || (tSalonen == tSainz || (tSalonen == tHirvonen || (tSalonen == tBurns || (tSalonen == tplayer || (tSalonen == tAlen || tSalonen == tSordo)))))))) tSalonen++;
			while (tAlen == tRolh || (tAlen == tMcrae || (tAlen == tKankunen || (tAlen == tSainz || (tAlen == tHirvonen || (tAlen == tBurns || (tAlen == tSalonen || (tAlen == tplayer || tAlen == tSordo)))))))) tAlen++;
			while (tSordo == tRolh || (tSordo == tMcrae || (tSordo == tKankunen || (tSordo == tSainz || (tSordo == tHirvonen || (tSordo == tBurns || (tSordo == tSalonen || (tSordo == tAlen || tSordo == tplayer)))))))) tSordo++;
			// The stage times, after the tie adjustment, are added to the running totals. They are
			// not saved here; GuardarTempo2 writes them.
			gtplayer = gtplayer + tplayer;
			gtRolh = gtRolh + tRolh;
			gtMcrae = gtMcrae + tMcrae;
			gtKankunen = gtKankunen + tKankunen;
			gtSainz = gtSainz + tSainz;
			gtHirvonen = gtHirvonen + tHirvonen;
			gtBurns = gtBurns + tBurns;
			gtSalonen = gtSalonen + tSalonen;
			gtAlen = gtAlen + tAlen;
			gtSordo = gtSordo + tSordo;
			tempoplayer = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoRolh = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoMcrae = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoKankunen = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoSainz = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoHirvonen = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoBurns = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoSalonen = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoAlen = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoSordo = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
			tempoplayerDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoRolhDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoMcraeDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoKankunenDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoSainzDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoHirvonenDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoBurnsDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoSalonenDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoAlenDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			tempoSordoDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
			// Boxes the ten adjusted times in player-first order.
			UnityScript.Lang.Array tiempos = new UnityScript.Lang.Array();
			tiempos.Add(tplayer);
			tiempos.Add(tRolh);
			tiempos.Add(tMcrae);
			tiempos.Add(tKankunen);
			tiempos.Add(tSainz);
			tiempos.Add(tHirvonen);
			tiempos.Add(tBurns);
			tiempos.Add(tSalonen);
			tiempos.Add(tAlen);
			tiempos.Add(tSordo);
			// ordenados refers to the same array, so sorting it also reorders tiempos. The sort is
			// ascending, fastest first.
			UnityScript.Lang.Array ordenados = tiempos;
			ordenados.Sort();
			// The first sorted value is the fastest time, used by CalcularDiff as the base for
			// every gap.
			tempoPrimeiro = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(ordenados[0]);
			// The player's running total is also saved under "TRT" at every finish.
			PlayerPrefs.SetInt("TRT", gtplayer);
			// Walks the places 0 to 9. Because the times are unique, exactly one of the ten checks
			// below matches each place, and that driver's name, time and gap fill that index.
			int i = 0;
			while (i < ordenados.length) {
				// Boo's equality operator compares the boxed sorted value with the driver's int by
				// value.
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tplayer))) {
					nombres[i] = nplayer;
					tempoInI = tplayer;
					// tempoInI must be set before both calls. CalcularMSC writes tempoInS and
					// CalcularDiff writes tempoInDIFF, and each is read right after its call;
					// reordering these steps would pick up the previous driver's values.
					CalcularMSC();
					tempoplayer = tempoInS;
					tiempoMSC[i] = tempoplayer;
					CalcularDiff();
					tempoplayerDIFF = tempoInDIFF;
					atiempodiff[i] = tempoplayerDIFF;
					// Coins depend only on the player's place index: (i - 20) * -15, so index 0
					// gives 300 and index 9 gives 165.
					MonedasParaPlayer = (i - 20) * (0 - 15);
					if (MonedasParaPlayer < 0) MonedasParaPlayer = MonedasParaPlayer * (0 - 1);
				}
				// Each rival's branch repeats the player's steps; only the player's branch sets
				// coins.
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tRolh))) {
					nombres[i] = nRolh;
					tempoInI = tRolh;
					CalcularMSC();
					tempoRolh = tempoInS;
					tiempoMSC[i] = tempoRolh;
					CalcularDiff();
					tempoRolhDIFF = tempoInDIFF;
					atiempodiff[i] = tempoRolhDIFF;
				}
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tMcrae))) {
					nombres[i] = nMcrae;
					tempoInI = tMcrae;
					CalcularMSC();
					tempoMcrae = tempoInS;
					tiempoMSC[i] = tempoMcrae;
					CalcularDiff();
					tempoMcraeDIFF = tempoInDIFF;
					atiempodiff[i] = tempoMcraeDIFF;
				}
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tKankunen))) {
					nombres[i] = nKankunen;
					tempoInI = tKankunen;
					CalcularMSC();
					tempoKankunen = tempoInS;
					tiempoMSC[i] = tempoKankunen;
					CalcularDiff();
					tempoKankunenDIFF = tempoInDIFF;
					atiempodiff[i] = tempoKankunenDIFF;
				}
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tSainz))) {
					nombres[i] = nSainz;
					tempoInI = tSainz;
					CalcularMSC();
					tempoSainz = tempoInS;
					tiempoMSC[i] = tempoSainz;
					CalcularDiff();
					tempoSainzDIFF = tempoInDIFF;
					atiempodiff[i] = tempoSainzDIFF;
				}
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tHirvonen))) {
					nombres[i] = nHirvonen;
					tempoInI = tHirvonen;
					CalcularMSC();
					tempoHirvonen = tempoInS;
					tiempoMSC[i] = tempoHirvonen;
					CalcularDiff();
					tempoHirvonenDIFF = tempoInDIFF;
					atiempodiff[i] = tempoHirvonenDIFF;
				}
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tBurns))) {
					nombres[i] = nBurns;
					tempoInI = tBurns;
					CalcularMSC();
					tempoBurns = tempoInS;
					tiempoMSC[i] = tempoBurns;
					CalcularDiff();
					tempoBurnsDIFF = tempoInDIFF;
					atiempodiff[i] = tempoBurnsDIFF;
				}
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tSalonen))) {
					nombres[i] = nSalonen;
					tempoInI = tSalonen;
					CalcularMSC();
					tempoSalonen = tempoInS;
					tiempoMSC[i] = tempoSalonen;
					CalcularDiff();
					tempoSalonenDIFF = tempoInDIFF;
					atiempodiff[i] = tempoSalonenDIFF;
				}
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tAlen))) {
					nombres[i] = nAlen;
					tempoInI = tAlen;
					CalcularMSC();
					tempoAlen = tempoInS;
					tiempoMSC[i] = tempoAlen;
					CalcularDiff();
					tempoAlenDIFF = tempoInDIFF;
					atiempodiff[i] = tempoAlenDIFF;
				}
				if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ordenados[i], tSordo))) {
					nombres[i] = nSordo;
					tempoInI = tSordo;
					CalcularMSC();
					tempoSordo = tempoInS;
					tiempoMSC[i] = tempoSordo;
					CalcularDiff();
					tempoSordoDIFF = tempoInDIFF;
					atiempodiff[i] = tempoSordoDIFF;
				}
				i++;
			}
			// Fills the table from the slot arrays; string.Empty + converts each boxed element to
			// its text.
			posicions1.text = string.Empty + nombres[0];
			posicions2.text = string.Empty + nombres[1];
			posicions3.text = string.Empty + nombres[2];
			posicions4.text = string.Empty + nombres[3];
			posicions5.text = string.Empty + nombres[4];
			posicions6.text = string.Empty + nombres[5];
			posicions7.text = string.Empty + nombres[6];
			posicions8.text = string.Empty + nombres[7];
			posicions9.text = string.Empty + nombres[8];
			posicions10.text = string.Empty + nombres[9];
			tempo1.text = string.Empty + tiempoMSC[0];
			tempo2.text = string.Empty + tiempoMSC[1];
			tempo3.text = string.Empty + tiempoMSC[2];
			tempo4.text = string.Empty + tiempoMSC[3];
			tempo5.text = string.Empty + tiempoMSC[4];
			tempo6.text = string.Empty + tiempoMSC[5];
			tempo7.text = string.Empty + tiempoMSC[6];
			tempo8.text = string.Empty + tiempoMSC[7];
			tempo9.text = string.Empty + tiempoMSC[8];
			tempo10.text = string.Empty + tiempoMSC[9];
			tempo1DIFF.text = string.Empty + atiempodiff[0];
			tempo2DIFF.text = string.Empty + atiempodiff[1];
			tempo3DIFF.text = string.Empty + atiempodiff[2];
			tempo4DIFF.text = string.Empty + atiempodiff[3];
			tempo5DIFF.text = string.Empty + atiempodiff[4];
			tempo6DIFF.text = string.Empty + atiempodiff[5];
			tempo7DIFF.text = string.Empty + atiempodiff[6];
			tempo8DIFF.text = string.Empty + atiempodiff[7];
			tempo9DIFF.text = string.Empty + atiempodiff[8];
			tempo10DIFF.text = string.Empty + atiempodiff[9];
		}
	}
	
	/// <summary>
	/// Formats tempoInI, in hundredths, as minutes:seconds:hundredths into tempoInS. Example: 12345
	/// gives minu 2, seg 123, cente 45 and seg2 3, so the result is "02:03:45".
	/// </summary>
	public void  CalcularMSC (){
		minu = tempoInI / 6000;
		seg = tempoInI / 100;
		cente = tempoInI % 100;
		// seg holds total seconds, so it is reduced modulo 60. When seg is exactly 60, both lines
		// run and the second leaves 0.
		if (seg <= 60) seg2 = seg;
		if (seg >= 60) seg2 = seg % 60;
		tempoInS = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
	}
	
	/// <summary>
	/// Formats the gap between tempoInI and tempoPrimeiro with the same layout and a leading plus.
	/// Example: fastest 12000 and driver 12345 give difCente -345, which becomes 345, so the result
	/// is "+00:03:45". The fastest driver's own row gives "+00:00:00".
	/// </summary>
	public void  CalcularDiff (){
		difCente = tempoPrimeiro - tempoInI;
		// tempoPrimeiro is the smallest time, so the difference is negative for any slower driver
		// and is flipped to a positive gap.
		if (difCente <= -1) difCente = difCente * -1;
		minudiff = difCente / 6000;
		segdiff = difCente / 100;
		centediff = difCente % 100;
		if (segdiff <= 60) seg2diff = segdiff;
		if (segdiff >= 60) seg2diff = segdiff % 60;
		tempoInDIFF = string.Format("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
	}
	
	/// <summary>
	/// Saves the static totals under the same keys Start reads, so a later stage scene with
	/// choques.campeonato at 1 continues from them.
	/// </summary>
	public void  GuardarTempo2 (){
		PlayerPrefs.SetInt("Player tScore", gtplayer);
		PlayerPrefs.SetInt("Rolh tScore", gtRolh);
		PlayerPrefs.SetInt("Mcrae tScore", gtMcrae);
		PlayerPrefs.SetInt("Kankunen tScore", gtKankunen);
		PlayerPrefs.SetInt("Sainz tScore", gtSainz);
		PlayerPrefs.SetInt("Hirvonen tScore", gtHirvonen);
		PlayerPrefs.SetInt("Burns tScore", gtBurns);
		PlayerPrefs.SetInt("Salonen tScore", gtSalonen);
		PlayerPrefs.SetInt("Alen tScore", gtAlen);
		PlayerPrefs.SetInt("Sordo tScore", gtSordo);
	}
	
	/// <summary>
	/// When choques.campeonato is 2 and the scene is the first stage of a rally, zeroes the static
	/// totals in memory only; unlike Start, it writes nothing to PlayerPrefs.
	/// </summary>
	public void  Main (){
		if (choques.campeonato == 2) if (Application.loadedLevelName == "T1" || (Application.loadedLevelName == "JT1" || (Application.loadedLevelName == "AT1" || (Application.loadedLevelName == "FT1" || Application.loadedLevelName == "GT1")))) {
			gtplayer = 0;
			gtRolh = 0;
			gtMcrae = 0;
			gtKankunen = 0;
			gtSainz = 0;
			gtHirvonen = 0;
			gtBurns = 0;
			gtSalonen = 0;
			gtAlen = 0;
			gtSordo = 0;
		}
	}
	
	/// <summary>
	/// Static switch checked in Start; when true, the saved totals are deleted before any load.
	/// </summary>
	[NonSerialized]
	public static bool borrarOp;
}
