/*
 * When a collider tagged "coche" enters this trigger, it builds a ten-row stage results table. It
 * copies every driver's time, in hundredths of a second, from ordenarposicionesfinal and bumps
 * tied times until all ten differ. It then sorts them and fills the name, time and gap-to-leader
 * Text fields in finishing order. CalcularMSC and CalcularDiff take no arguments and return
 * nothing: they read tempoInI (and tempoPrimeiro) and write tempoInS or tempoInDIFF, so tempoInI
 * must be set before each call. In championship mode it also writes points to ordenarcampeonato
 * and the player's position to trofeos.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class tiempototatrally : MonoBehaviour {
	/// <summary>
	/// Static gate: when true, the player's row writes trofeos.posicionc, and points can be written
	/// if the other two conditions also hold.
	/// </summary>
	public static bool camppunts;

	/// <summary>
	/// Each driver's stage time in hundredths of a second, copied from ordenarposicionesfinal on
	/// trigger and then made unique by the tie loops.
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
	/// Set on every trigger to whether the player finished in the first four; it also gates the
	/// championship points for all ten drivers.
	/// </summary>
	public static bool pasararally;
	/// <summary>
	/// Input of CalcularMSC and CalcularDiff; it must hold the current driver's time before either
	/// is called.
	/// </summary>
	public int tempoInI;

	/// <summary>
	/// Labels written into the position column for each driver's row.
	/// </summary>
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
	
	/// <summary>
	/// Each driver's time as "mm:ss:cc" (minutes, seconds within the minute, hundredths).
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
	/// Output of CalcularMSC, copied into the matching driver's time string right after each call.
	/// </summary>
	public string tempoInS;

	/// <summary>
	/// Each driver's gap to the fastest time, formatted "+mm:ss:cc".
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

	/// <summary>
	/// Output of CalcularDiff, copied into the matching driver's gap string right after each call.
	/// </summary>
	public string tempoInDIFF;
	
	/// <summary>
	/// Name cells of rows 1 to 10, fastest first; row n shows nombres[n-1].
	/// </summary>
	public Text posicions1;
	public Text posicions2;
	public Text posicions3;
	public Text posicions4;
	public Text posicions5;
	public Text posicions6;
	public Text posicions7;
	public Text posicions8;
	public Text posicions9;
	public Text posicions10;
	
	/// <summary>
	/// Time cells of rows 1 to 10, filled from tiempoMSC.
	/// </summary>
	public Text tempo1;
	public Text tempo2;
	public Text tempo3;
	public Text tempo4;
	public Text tempo5;
	public Text tempo6;
	public Text tempo7;
	public Text tempo8;
	public Text tempo9;
	public Text tempo10;

	/// <summary>
	/// Gap cells of rows 1 to 10, filled from atiempodiff.
	/// </summary>
	public Text tempo1DIFF;
	public Text tempo2DIFF;
	public Text tempo3DIFF;
	public Text tempo4DIFF;
	public Text tempo5DIFF;
	public Text tempo6DIFF;
	public Text tempo7DIFF;
	public Text tempo8DIFF;
	public Text tempo9DIFF;
	public Text tempo10DIFF;

	/// <summary>
	/// Working fields of CalcularMSC: whole minutes, total seconds, seconds within the minute, and
	/// hundredths.
	/// </summary>
	public int minu;
	public int seg;
	public int seg2;
	public int cente;

	/// <summary>
	/// Per-position results, indexed 0 (fastest) to 9, holding the formatted time, the gap string
	/// and the driver name.
	/// </summary>
	public UnityScript.Lang.Array tiempoMSC = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array atiempodiff = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array nombres = new UnityScript.Lang.Array();

	/// <summary>
	/// Working fields of CalcularDiff, split the same way as minu, seg, seg2 and cente.
	/// </summary>
	public int difCente;
	public int minudiff;
	public int segdiff;
	public int seg2diff;
	public int centediff;

	/// <summary>
	/// Smallest time after sorting; every gap is measured from it, so it must be set before the
	/// first CalcularDiff.
	/// </summary>
	public int tempoPrimeiro;

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the 0.2 s wait delays the
	/// reading of the shared times until then.
	/// </summary>
	public  IEnumerator  OnTriggerEnter ( Collider collider   )   {
		yield return new WaitForSeconds (0.2f);
		if (collider.tag == "coche") {
		tplayer = ordenarposicionesfinal.gtplayer;
		tRolh = ordenarposicionesfinal.gtRolh;
		tMcrae = ordenarposicionesfinal.gtMcrae;
		tKankunen = ordenarposicionesfinal.gtKankunen;
		tSainz = ordenarposicionesfinal.gtSainz;
		tHirvonen = ordenarposicionesfinal.gtHirvonen;
		tBurns = ordenarposicionesfinal.gtBurns;
		tSalonen = ordenarposicionesfinal.gtSalonen;
		tAlen = ordenarposicionesfinal.gtAlen;
		tSordo = ordenarposicionesfinal.gtSordo;

		// Each loop raises one driver's time by a hundredth until it differs from all nine others.
		// Later loops change only later drivers and also check every earlier one, so all ten end
		// distinct. Example: player 5000 and Rolh 5000 gives player 5001, placing the player just
		// behind Rolh.
		while (tplayer == tMcrae || tplayer == tRolh || tplayer == tKankunen || tplayer == tSainz || tplayer == tHirvonen || tplayer == tBurns || tplayer == tSalonen || tplayer == tAlen ||
		       tplayer == tSordo)
			tplayer++;
		while (tRolh == tplayer || tRolh == tMcrae || tRolh == tKankunen || tRolh == tSainz || tRolh == tHirvonen || tRolh == tBurns || tRolh == tSalonen || tRolh == tAlen ||
		       tRolh == tSordo)
			tRolh++;
		while (tMcrae == tRolh || tMcrae == tplayer || tMcrae == tKankunen || tMcrae == tSainz || tMcrae == tHirvonen || tMcrae == tBurns || tMcrae == tSalonen || tMcrae == tAlen ||
		       tMcrae == tSordo)
			tMcrae++;
		while (tKankunen == tRolh || tKankunen == tMcrae || tKankunen == tplayer || tKankunen == tSainz || tKankunen == tHirvonen || tKankunen == tBurns || tKankunen == tSalonen || tKankunen == tAlen ||
		       tKankunen == tSordo)
			tKankunen++;
		while (tSainz == tRolh || tSainz == tMcrae || tSainz == tKankunen || tSainz == tplayer || tSainz == tHirvonen || tSainz == tBurns || tSainz == tSalonen || tSainz == tAlen || tSainz == tSordo)
			tSainz++;
		while (tHirvonen == tRolh || tHirvonen == tMcrae || tHirvonen == tKankunen || tHirvonen == tSainz || tHirvonen == tplayer || tHirvonen == tBurns || tHirvonen == tSalonen ||
		       tHirvonen == tAlen || tHirvonen == tSordo)
			tHirvonen++;
		while (tBurns == tRolh || tBurns == tMcrae || tBurns == tKankunen || tBurns == tSainz || tBurns == tHirvonen || tBurns == tplayer || tBurns == tSalonen || tBurns == tAlen ||
		       tBurns == tSordo)
			tBurns++;
		while (tSalonen == tRolh || tSalonen == tMcrae || tSalonen == tKankunen || tSalonen == tSainz || tSalonen == tHirvonen || tSalonen == tBurns || tSalonen == tplayer || tSalonen == tAlen ||
		       tSalonen == tSordo)
			tSalonen++;
		while (tAlen == tRolh || tAlen == tMcrae || tAlen == tKankunen || tAlen == tSainz || tAlen == tHirvonen || tAlen == tBurns || tAlen == tSalonen || tAlen == tplayer || tAlen == tSordo)
			tAlen++;
		while (tSordo == tRolh || tSordo == tMcrae || tSordo == tKankunen || tSordo == tSainz || tSordo == tHirvonen || tSordo == tBurns || tSordo == tSalonen || tSordo == tAlen || tSordo == tplayer)
			tSordo++;

		// Pre-fills every time string from whatever minu, seg2 and cente hold now; the loop below
		// replaces each one with that driver's own formatted time.
		tempoplayer = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoRolh = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoMcrae = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoKankunen = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoSainz = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoHirvonen = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoBurns = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoSalonen = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoAlen = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
		tempoSordo = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);

		// Likewise pre-fills every gap from the current diff fields; the loop below overwrites
		// each with the real gap.
		tempoplayerDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoRolhDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoMcraeDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoKankunenDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoSainzDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoHirvonenDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoBurnsDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoSalonenDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoAlenDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
		tempoSordoDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);

		// Sorting ascending makes each index equal to the finishing position, 0 being the fastest.
		var temposCen = new UnityScript.Lang.Array (new object[]{ tplayer, tRolh, tMcrae, tKankunen, tSainz, tHirvonen, tBurns, tSalonen, tAlen, tSordo });
		temposCen.Sort ();
		tempoPrimeiro = ((int)temposCen[0]);
		// Positions 0 to 3, that is the top four, qualify for the next rally: the player is in
		// them when the fifth time is slower. Decided before the loop so that every row reads it.
		pasararally = (int)temposCen [4] > tplayer;

		// For each position, exactly one of the ten ifs matches, because the tie loops made all
		// times distinct.
		for (int i3=0;i3<temposCen.length;i3++){
		if ((int)temposCen [i3] == tplayer){
			nombres [i3] = nplayer;
			tempoInI = tplayer;
			// tempoInI was set on the line above; CalcularMSC turns it into tempoInS.
			CalcularMSC ();
			tempoplayer = tempoInS;
			// Points are (10 - position) * 2: 20 for first, 18 for second, down to 2 for tenth.
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mplayer = (i3 -10) * -1 * 2;
			// Stores the player's 0-based position, so first place is 0.
			if(camppunts == true)
				trofeos.posicionc = i3;
			tiempoMSC [i3] = tempoplayer;
			// Runs after tempoPrimeiro is set and while tempoInI still holds this driver's time;
			// the leader's row gets "+00:00:00".
			CalcularDiff();
			tempoplayerDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoplayerDIFF;
		}
	
		// Same steps as the player's block for each other driver, without the trofeos write.
		if ((int)temposCen [i3] == tRolh){
			nombres [i3] = nRolh;
			tempoInI = tRolh;
			CalcularMSC ();
			tempoRolh = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mRolh = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoRolh;
			CalcularDiff();
			tempoRolhDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoRolhDIFF;
		}
	
		if ((int)temposCen [i3] == tMcrae){
			nombres [i3] = nMcrae;
			tempoInI = tMcrae;
			CalcularMSC ();
			tempoMcrae = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mMcrae = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoMcrae;
			CalcularDiff();
			tempoMcraeDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoMcraeDIFF;
		}
	
		if ((int)temposCen [i3] == tKankunen){
			nombres [i3] = nKankunen;
			tempoInI = tKankunen;
			CalcularMSC ();
			tempoKankunen = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mKankunen = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoKankunen;
			CalcularDiff();
			tempoKankunenDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoKankunenDIFF;
		}
	
		if ((int)temposCen [i3] == tSainz){
			nombres [i3] = nSainz;
			tempoInI = tSainz;
			CalcularMSC ();
			tempoSainz = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mSainz = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoSainz;
			CalcularDiff();
			tempoSainzDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoSainzDIFF;
		}
	
		if ((int)temposCen [i3] == tHirvonen){
			nombres [i3] = nHirvonen;
			tempoInI = tHirvonen;
			CalcularMSC ();
			tempoHirvonen = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mHirvonen = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoHirvonen;
			CalcularDiff();
			tempoHirvonenDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoHirvonenDIFF;
		}
	
		if ((int)temposCen [i3] == tBurns){
			nombres [i3] = nBurns;
			tempoInI = tBurns;
			CalcularMSC ();
			tempoBurns = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mBurns = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoBurns;
			CalcularDiff();
			tempoBurnsDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoBurnsDIFF;
		}
	
		if ((int)temposCen [i3] == tSalonen){
			nombres [i3] = nSalonen;
			tempoInI = tSalonen;
			CalcularMSC ();
			tempoSalonen = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mSalonen = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoSalonen;
			CalcularDiff();
			tempoSalonenDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoSalonenDIFF;
		}
	
		if ((int)temposCen [i3] == tAlen){
			nombres [i3] = nAlen;
			tempoInI = tAlen;
			CalcularMSC ();
			tempoAlen = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mAlen = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoAlen;
			CalcularDiff();
			tempoAlenDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoAlenDIFF;
		}
	
		if ((int)temposCen [i3] == tSordo){
			nombres [i3] = nSordo;
			tempoInI = tSordo;
			CalcularMSC ();
			tempoSordo = tempoInS;
			if(camppunts == true && choques.campeonato == 1 && pasararally == true)
				ordenarcampeonato.mSordo = (i3 -10) * -1 * 2;
			tiempoMSC [i3] = tempoSordo;
			CalcularDiff();
			tempoSordoDIFF = tempoInDIFF;
			atiempodiff [i3] = tempoSordoDIFF;
		}
	}
		// Concatenating with string.Empty turns each stored object into text for the label.
		posicions1.text = string.Empty + nombres [0];
		posicions2.text = string.Empty + nombres [1];
		posicions3.text = string.Empty + nombres [2];
		posicions4.text = string.Empty + nombres [3];
		posicions5.text = string.Empty + nombres [4];
		posicions6.text = string.Empty + nombres [5];
		posicions7.text = string.Empty + nombres [6];
		posicions8.text = string.Empty + nombres [7];
		posicions9.text = string.Empty + nombres [8];
		posicions10.text = string.Empty + nombres [9];

		tempo1.text = string.Empty + tiempoMSC [0];
		tempo2.text = string.Empty + tiempoMSC [1];
		tempo3.text = string.Empty + tiempoMSC [2];
		tempo4.text = string.Empty + tiempoMSC [3];
		tempo5.text = string.Empty + tiempoMSC [4];
		tempo6.text = string.Empty + tiempoMSC [5];
		tempo7.text = string.Empty + tiempoMSC [6];
		tempo8.text = string.Empty + tiempoMSC [7];
		tempo9.text = string.Empty + tiempoMSC [8];
		tempo10.text = string.Empty + tiempoMSC [9];

		tempo1DIFF.text = string.Empty + atiempodiff [0];
		tempo2DIFF.text = string.Empty + atiempodiff [1];
		tempo3DIFF.text = string.Empty + atiempodiff [2];
		tempo4DIFF.text = string.Empty + atiempodiff [3];
		tempo5DIFF.text = string.Empty + atiempodiff [4];
		tempo6DIFF.text = string.Empty + atiempodiff [5];
		tempo7DIFF.text = string.Empty + atiempodiff [6];
		tempo8DIFF.text = string.Empty + atiempodiff [7];
		tempo9DIFF.text = string.Empty + atiempodiff [8];
		tempo10DIFF.text = string.Empty + atiempodiff [9];

		}
	}
	
	/// <summary>
	/// Splits hundredths into minutes, seconds within the minute and hundredths. Example: 12345
	/// gives minu 2, seg 123, seg2 3, cente 45, so "02:03:45".
	/// </summary>
	public void CalcularMSC (){
		minu = tempoInI / 6000;
		seg = tempoInI / 100;
		cente = tempoInI % 100;
		// At exactly 60 seconds both ifs run, and the second leaves seg2 at 0; every other value
		// takes exactly one branch.
		if (seg <= 60)
			seg2 = seg;
		if (seg >= 60)
			seg2 = seg % 60;

		tempoInS = string.Format ("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
	}

	/// <summary>
	/// Same split as CalcularMSC, applied to the absolute gap. Example: leader 6000 and driver 6250
	/// give -250, then 250, so "+00:02:50".
	/// </summary>
	public void CalcularDiff(){
		difCente = tempoPrimeiro - tempoInI;
		// tempoPrimeiro is the smallest time, so the difference is zero or negative and is negated
		// here.
		if (difCente <= -1)
			difCente *= -1;
		minudiff = difCente / 6000;
		segdiff = difCente / 100;
		centediff = difCente  % 100;
		if (segdiff <= 60)
			seg2diff = segdiff;
		if (segdiff >= 60)
			seg2diff = segdiff % 60;

		tempoInDIFF = string.Format ("+{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
	}
}
