/*
 * Decides, when a collider tagged coche enters this trigger, whether the player's time beats the
 * stored record for the loaded scene. It then fills the result texts and sets the coin award, and
 * on a new record it writes the player's time and name to PlayerPrefs. Start hides the result
 * panels and, if borrarR was raised elsewhere, deletes the three record keys of each of the 30
 * stages. OnTriggerEnter calls the scene's Tetapas routine, reads Tetapas.recordT and recordN,
 * formats both times and the gap through CalcularMSC and CalcularDiff, and picks one of thirty
 * GuardarRecords methods by scene name. All times are integers in hundredths of a second.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
[System.Serializable]
public class recordstramos : MonoBehaviour
{
    /// <summary>
    /// One flag per stage, in the order T1–T6, JT1–JT6, AT1–AT6, FT1–FT6, GT1–GT6. A stage's flag
    /// is set to 1 and saved when the player sets the record there, and all flags are zeroed in
    /// memory only when the player loses.
    /// </summary>
    public int si;
    public int s2;
    public int s3;
    public int s4;
    public int s5;
    public int s6;
    public int s7;
    public int s8;
    public int s9;
    public int s10;
    public int s11;
    public int s12;
    public int s13;
    public int s14;
    public int s15;
    public int s16;
    public int s17;
    public int s18;
    public int s19;
    public int s20;
    public int s21;
    public int s22;
    public int s23;
    public int s24;
    public int s25;
    public int s26;
    public int s27;
    public int s28;
    public int s29;
    public int s30;
    /// <summary>
    /// Set to 500 when the player ties or beats the record and to 0 otherwise; being static, the
    /// value outlives this object.
    /// </summary>
    public static int MonedasParaPlayer2;

	/// <summary>
	/// Stored record time in hundredths and its holder's name, copied from Tetapas after the
	/// scene's routine has run.
	/// </summary>
	public int recordT;
	public string recordN; 
	/// <summary>
	/// recordTiempo and recordNombre always show the faster side of the comparison, and the
	/// segundorecord texts the other side, so the two branches of OnTriggerEnter fill them in
	/// opposite order.
	/// </summary>
	public Text recordTiempo;
	public Text recordNombre;
	public Text segundorecordTiempo;
	public Text segundorecordNombre;
	public GameObject p1;
	public GameObject p2;
	public GameObject record;
	/// <summary>
	/// Player's finishing time in hundredths, taken from Finaltramo.centesimastotal; static, so it
	/// survives scene loads and is reset in Start.
	/// </summary>
	public static int playerrecordT;
	public string playerrecordN;
	/// <summary>
	/// Absolute gap between the record and the player's time in hundredths, the input of
	/// CalcularDiff.
	/// </summary>
	public int diferencia;
	public Text diferenciamas;
	public GameObject felicidades;
	/// <summary>
	/// When true at Start, every stored record key is deleted and the flag is cleared.
	/// </summary>
	public static bool borrarR;
    /// <summary>
    /// Scratch fields of CalcularMSC: set tempoInI, call it, then read tempoInS before the next
    /// call overwrites it.
    /// </summary>
    public int minu;
    public int seg;
    public int seg2;
    public int cente;
    public int tempoInI;
    public string tempoInS;
    /// <summary>
    /// Scratch fields of CalcularDiff, which reads diferencia and writes tempoInDIFF.
    /// </summary>
    public int minudiff;
    public int segdiff;
    public int seg2diff;
    public int centediff;
    public string tempoInDIFF;
    public recordstramos()
    {
        // Default name saved with a new record; as a public serialized field, a value stored in
        // the scene or prefab replaces it.
        playerrecordN = "PLAYER";
    }
	public virtual void Start() {
		// All panels start hidden; OnTriggerEnter later shows p1 or p2 depending on the outcome.
		felicidades.SetActive(false);
		p1.SetActive (false);
		record.SetActive (false);
		p2.SetActive (false);
		// The static time keeps its value across scene loads, so it is reset here for the new run.
		playerrecordT = 0;
		if (borrarR) {
			// Each stage has three keys: a flag (Si for stage 1, S2 to S30 after), a time (Player
			// RScore, with the stage number appended from 2 on) and a name (Player Rname
			// likewise), matching the keys the GuardarRecords methods write.
			PlayerPrefs.DeleteKey ("Player RScore");
			PlayerPrefs.DeleteKey ("Player Rname");
			PlayerPrefs.DeleteKey ("Si");
			PlayerPrefs.DeleteKey ("Player RScore2");
			PlayerPrefs.DeleteKey ("Player Rname2");
			PlayerPrefs.DeleteKey ("S2");
			PlayerPrefs.DeleteKey ("Player RScore3");
			PlayerPrefs.DeleteKey ("Player Rname3");
			PlayerPrefs.DeleteKey ("S3");
			PlayerPrefs.DeleteKey ("Player RScore4");
			PlayerPrefs.DeleteKey ("Player Rname4");
			PlayerPrefs.DeleteKey ("S4");
			PlayerPrefs.DeleteKey ("Player RScore5");
			PlayerPrefs.DeleteKey ("Player Rname5");
			PlayerPrefs.DeleteKey ("S5");
			PlayerPrefs.DeleteKey ("Player RScore6");
			PlayerPrefs.DeleteKey ("Player Rname6");
			PlayerPrefs.DeleteKey ("S6");
			PlayerPrefs.DeleteKey ("Player RScore7");
			PlayerPrefs.DeleteKey ("Player Rname7");
			PlayerPrefs.DeleteKey ("S7");
			PlayerPrefs.DeleteKey ("Player RScore8");
			PlayerPrefs.DeleteKey ("Player Rname8");
			PlayerPrefs.DeleteKey ("S8");
			PlayerPrefs.DeleteKey ("Player RScore9");
			PlayerPrefs.DeleteKey ("Player Rname9");
			PlayerPrefs.DeleteKey ("S9");
			PlayerPrefs.DeleteKey ("Player RScore10");
			PlayerPrefs.DeleteKey ("Player Rname10");
			PlayerPrefs.DeleteKey ("S10");
			PlayerPrefs.DeleteKey ("Player RScore11");
			PlayerPrefs.DeleteKey ("Player Rname11");
			PlayerPrefs.DeleteKey ("S11");
			PlayerPrefs.DeleteKey ("Player RScore12");
			PlayerPrefs.DeleteKey ("Player Rname12");
			PlayerPrefs.DeleteKey ("S12");
			PlayerPrefs.DeleteKey ("Player RScore13");
			PlayerPrefs.DeleteKey ("Player Rname13");
			PlayerPrefs.DeleteKey ("S13");
			PlayerPrefs.DeleteKey ("Player RScore14");
			PlayerPrefs.DeleteKey ("Player Rname14");
			PlayerPrefs.DeleteKey ("S14");
			PlayerPrefs.DeleteKey ("Player RScore15");
			PlayerPrefs.DeleteKey ("Player Rname15");
			PlayerPrefs.DeleteKey ("S15");
			PlayerPrefs.DeleteKey ("Player RScore16");
			PlayerPrefs.DeleteKey ("Player Rname16");
			PlayerPrefs.DeleteKey ("S16");
			PlayerPrefs.DeleteKey ("Player RScore17");
			PlayerPrefs.DeleteKey ("Player Rname17");
			PlayerPrefs.DeleteKey ("S17");
			PlayerPrefs.DeleteKey ("Player RScore18");
			PlayerPrefs.DeleteKey ("Player Rname18");
			PlayerPrefs.DeleteKey ("S18");
			PlayerPrefs.DeleteKey ("Player RScore19");
			PlayerPrefs.DeleteKey ("Player Rname19");
			PlayerPrefs.DeleteKey ("S19");
			PlayerPrefs.DeleteKey ("Player RScore20");
			PlayerPrefs.DeleteKey ("Player Rname20");
			PlayerPrefs.DeleteKey ("S20");
			PlayerPrefs.DeleteKey ("Player RScore21");
			PlayerPrefs.DeleteKey ("Player Rname21");
			PlayerPrefs.DeleteKey ("S21");
			PlayerPrefs.DeleteKey ("Player RScore22");
			PlayerPrefs.DeleteKey ("Player Rname22");
			PlayerPrefs.DeleteKey ("S22");
			PlayerPrefs.DeleteKey ("Player RScore23");
			PlayerPrefs.DeleteKey ("Player Rname23");
			PlayerPrefs.DeleteKey ("S23");
			PlayerPrefs.DeleteKey ("Player RScore24");
			PlayerPrefs.DeleteKey ("Player Rname24");
			PlayerPrefs.DeleteKey ("S24");
			PlayerPrefs.DeleteKey ("Player RScore25");
			PlayerPrefs.DeleteKey ("Player Rname25");
			PlayerPrefs.DeleteKey ("S25");
			PlayerPrefs.DeleteKey ("Player RScore26");
			PlayerPrefs.DeleteKey ("Player Rname26");
			PlayerPrefs.DeleteKey ("S26");
			PlayerPrefs.DeleteKey ("Player RScore27");
			PlayerPrefs.DeleteKey ("Player Rname27");
			PlayerPrefs.DeleteKey ("S27");
			PlayerPrefs.DeleteKey ("Player RScore28");
			PlayerPrefs.DeleteKey ("Player Rname28");
			PlayerPrefs.DeleteKey ("S28");
			PlayerPrefs.DeleteKey ("Player RScore29");
			PlayerPrefs.DeleteKey ("Player Rname29");
			PlayerPrefs.DeleteKey ("S29");
			PlayerPrefs.DeleteKey ("Player RScore30");
			PlayerPrefs.DeleteKey ("Player Rname30");
			PlayerPrefs.DeleteKey ("S30");
			// Clearing the static flag makes the wipe run once per request rather than on every
			// later Start.
			borrarR = false;
		}
	}
	
	public virtual void OnTriggerEnter(Collider collider) {
		// Only colliders tagged coche count; anything else entering the trigger is ignored.
		if (collider.CompareTag ("coche")) {
			playerrecordT = Finaltramo.centesimastotal;
			// Each scene name maps to one Tetapas routine, after which Tetapas.recordT and recordN
			// are read. For a scene name outside this list no routine runs, and the values read
			// are whatever Tetapas last held.
			if (Application.loadedLevelName == "T1") Tetapas.TiemposUsaT1 ();
			if (Application.loadedLevelName == "T2") Tetapas.TiemposUsaT2 ();
			if (Application.loadedLevelName == "T3") Tetapas.TiemposUsaT3 ();
			if (Application.loadedLevelName == "T4") Tetapas.TiemposUsaT4 ();
			if (Application.loadedLevelName == "T5") Tetapas.TiemposUsaT5 ();
			if (Application.loadedLevelName == "T6") Tetapas.TiemposUsaT6 ();
			if (Application.loadedLevelName == "JT1") Tetapas.TiemposJapT1 ();
			if (Application.loadedLevelName == "JT2") Tetapas.TiemposJapT2 ();
			if (Application.loadedLevelName == "JT3") Tetapas.TiemposJapT3 ();
			if (Application.loadedLevelName == "JT4") Tetapas.TiemposJapT4 ();
			if (Application.loadedLevelName == "JT5") Tetapas.TiemposJapT5 ();
			if (Application.loadedLevelName == "JT6") Tetapas.TiemposJapT6 ();
			if (Application.loadedLevelName == "AT1") Tetapas.TiemposAusT1 ();
			if (Application.loadedLevelName == "AT2") Tetapas.TiemposAusT2 ();
			if (Application.loadedLevelName == "AT3") Tetapas.TiemposAusT3 ();
			if (Application.loadedLevelName == "AT4") Tetapas.TiemposAusT4 ();
			if (Application.loadedLevelName == "AT5") Tetapas.TiemposAusT5 ();
			if (Application.loadedLevelName == "AT6") Tetapas.TiemposAusT6 ();
			if (Application.loadedLevelName == "FT1") Tetapas.TiemposFinT1 ();
			if (Application.loadedLevelName == "FT2") Tetapas.TiemposFinT2 ();
			if (Application.loadedLevelName == "FT3") Tetapas.TiemposFinT3 ();
			if (Application.loadedLevelName == "FT4") Tetapas.TiemposFinT4 ();
			if (Application.loadedLevelName == "FT5") Tetapas.TiemposFinT5 ();
			if (Application.loadedLevelName == "FT6") Tetapas.TiemposFinT6 ();
			if (Application.loadedLevelName == "GT1") Tetapas.TiemposGBT1 ();
			if (Application.loadedLevelName == "GT2") Tetapas.TiemposGBT2 ();
			if (Application.loadedLevelName == "GT3") Tetapas.TiemposGBT3 ();
			if (Application.loadedLevelName == "GT4") Tetapas.TiemposGBT4 ();
			if (Application.loadedLevelName == "GT5") Tetapas.TiemposGBT5 ();
			if (Application.loadedLevelName == "GT6") Tetapas.TiemposGBT6 ();
			
			recordT = Tetapas.recordT;
			recordN = Tetapas.recordN;
			// Made absolute below: for example, recordT 4520 and playerrecordT 4875 give -355,
			// which is flipped to 355 and shown as +00:03:55.
			diferencia = recordT - playerrecordT;
			if (diferencia <= 0)
				diferencia = diferencia * -1;
			// The stored record wins only when it is strictly lower; an equal time falls to the
			// else branch and is saved as a new record.
			if (recordT < playerrecordT) {
				// Player lost: the record goes in the top slot, the player's time in the second,
				// and no PlayerPrefs are written.
				MonedasParaPlayer2 = 0;
				p2.SetActive (true);
                // tempoInI must be set before each CalcularMSC call, and tempoInS copied out
                // before the next call replaces it.
                tempoInI = recordT;
                CalcularMSC();
                recordTiempo.text = string.Empty + tempoInS;
				recordNombre.text = string.Empty + recordN;
                tempoInI = playerrecordT;
                CalcularMSC();
                segundorecordTiempo.text = string.Empty + tempoInS;
				segundorecordNombre.text = string.Empty + playerrecordN;
                // diferencia is already absolute, so the gap gets a plus sign in both branches.
                CalcularDiff();
                diferenciamas.text = "+" + tempoInDIFF;
				// Zeroing the stage flags here changes only this component's fields; the saved
				// flags stay as they were.
				si = 0;
				s2 = 0;
				s3 = 0;
				s4 = 0;
				s5 = 0;
				s6 = 0;
				s7 = 0;
				s8 = 0;
				s9 = 0;
				s10 = 0;
				s11 = 0;
				s12 = 0;
				s13 = 0;
				s14 = 0;
				s15 = 0;
				s16 = 0;
				s17 = 0;
				s18 = 0;
				s19 = 0;
				s20 = 0;
				s21 = 0;
				s22 = 0;
				s23 = 0;
				s24 = 0;
				s25 = 0;
				s26 = 0;
				s27 = 0;
				s28 = 0;
				s29 = 0;
				s30 = 0;
			} else {
				// Player tied or beat the record: the top slot gets the player's time, the second
				// slot the old record, 500 coins are granted, and the matching stage is saved
				// below.
				p1.SetActive (true);
				MonedasParaPlayer2 = 500;
                tempoInI = recordT;
                CalcularMSC();
                segundorecordTiempo.text = string.Empty + tempoInS;
				segundorecordNombre.text = string.Empty + recordN;
                tempoInI = playerrecordT;
                CalcularMSC();
                recordTiempo.text = string.Empty + tempoInS;
				recordNombre.text = string.Empty + playerrecordN;
                CalcularDiff();
                diferenciamas.text = "+" + tempoInDIFF;
				// The scene name picks the stage index: T1–T6 map to 1–6, JT to 7–12, AT to 13–18,
				// FT to 19–24 and GT to 25–30. The flag is set before GuardarRecords runs because
				// that method saves it, and a scene not listed saves nothing.
				if (Application.loadedLevelName == "T1") {
					si = 1;
					GuardarRecords1();
				}
				if (Application.loadedLevelName == "T2") {
					s2 = 1;
					GuardarRecords2();
				}
				if (Application.loadedLevelName == "T3") {
					s3 = 1;
					GuardarRecords3();
				}
				if (Application.loadedLevelName == "T4") {
					s4 = 1;
					GuardarRecords4();
				}
				if (Application.loadedLevelName == "T5") {
					s5 = 1;
					GuardarRecords5();
				}
				if (Application.loadedLevelName == "T6") {
					s6 = 1;
					GuardarRecords6();
				}
				if (Application.loadedLevelName == "JT1") {
					s7 = 1;
					GuardarRecords7();
				}
				if (Application.loadedLevelName == "JT2") {
					s8 = 1;
					GuardarRecords8();
				}
				if (Application.loadedLevelName == "JT3") {
					s9 = 1;
					GuardarRecords9();
				}
				if (Application.loadedLevelName == "JT4") {
					s10 = 1;
					GuardarRecords10();
				}
				if (Application.loadedLevelName == "JT5") {
					s11 = 1;
					GuardarRecords11();
				}
				if (Application.loadedLevelName == "JT6") {
					s12 = 1;
					GuardarRecords12();
				}
				if (Application.loadedLevelName == "AT1") {
					s13 = 1;
					GuardarRecords13();
				}
				if (Application.loadedLevelName == "AT2") {
					s14 = 1;
					GuardarRecords14();
				}
				if (Application.loadedLevelName == "AT3") {
					s15 = 1;
					GuardarRecords15();
				}
				if (Application.loadedLevelName == "AT4") {
					s16 = 1;
					GuardarRecords16();
				}
				if (Application.loadedLevelName == "AT5") {
					s17 = 1;
					GuardarRecords17();
				}
				if (Application.loadedLevelName == "AT6") {
					s18 = 1;
					GuardarRecords18();
				}
				if (Application.loadedLevelName == "FT1") {
					s19 = 1;
					GuardarRecords19();
				}
				if (Application.loadedLevelName == "FT2") {
					s20 = 1;
					GuardarRecords20();
				}
				if (Application.loadedLevelName == "FT3") {
					s21 = 1;
					GuardarRecords21();
				}
				if (Application.loadedLevelName == "FT4") {
					s22 = 1;
					GuardarRecords22();
				}
				if (Application.loadedLevelName == "FT5") {
					s23 = 1;
					GuardarRecords23();
				}
				if (Application.loadedLevelName == "FT6") {
					s24 = 1;
					GuardarRecords24();
				}
				if (Application.loadedLevelName == "GT1") {
					s25 = 1;
					GuardarRecords25();
				}
				if (Application.loadedLevelName == "GT2") {
					s26 = 1;
					GuardarRecords26();
				}
				if (Application.loadedLevelName == "GT3") {
					s27 = 1;
					GuardarRecords27();
				}
				if (Application.loadedLevelName == "GT4") {
					s28 = 1;
					GuardarRecords28();
				}
				if (Application.loadedLevelName == "GT5") {
					s29 = 1;
					GuardarRecords29();
				}
				if (Application.loadedLevelName == "GT6") {
					s30 = 1;
					GuardarRecords30();
				}
			}
		}
	}

    /// <summary>
    /// Splits tempoInI (hundredths) into minutes, seconds within the minute and hundredths, and
    /// writes mm:ss:cc to tempoInS. For example, 7525 gives minu 1, seg 75, cente 25 and seg2 15,
    /// so the text is 01:15:25.
    /// </summary>
    public virtual void CalcularMSC()
    {
        minu = tempoInI / 6000;
        seg = (tempoInI / 100);
        cente = tempoInI % 100;
        // At exactly seg 60 both tests pass; the second runs last and sets seg2 to 0, so 6000
        // formats as 01:00:00.
        if (seg <= 60)
        {
            seg2 = seg;
        }
        if (seg >= 60)
        {
            seg2 = seg % 60;
        }
        // The 00 pattern pads to two digits but does not cut wider values, so 100 minutes or more
        // show three digits.
        tempoInS = string.Format("{0:00}:{1:00}:{2:00}", minu, seg2, cente);
    }

    /// <summary>
    /// Same split as CalcularMSC applied to diferencia; it relies on OnTriggerEnter having already
    /// made diferencia absolute.
    /// </summary>
    public virtual void CalcularDiff()
    {
        minudiff = diferencia / 6000;
        segdiff = (diferencia / 100);
        centediff = diferencia % 100;
        if (segdiff <= 60)
        {
            seg2diff = segdiff;
        }
        if (segdiff >= 60)
        {
            seg2diff = segdiff % 60;
        }
        tempoInDIFF = string.Format("{0:00}:{1:00}:{2:00}", minudiff, seg2diff, centediff);
    }

    /// <summary>
    /// Stage 1 uses the unsuffixed keys Si, Player RScore and Player Rname, while stages 2–30
    /// append their number. Each GuardarRecords method writes the stage flag, playerrecordT and
    /// playerrecordN, replacing any earlier record for that stage.
    /// </summary>
    public virtual void GuardarRecords1()
    {
        PlayerPrefs.SetInt("Si", si);
        PlayerPrefs.SetInt ("Player RScore", playerrecordT);
        PlayerPrefs.SetString ("Player Rname", playerrecordN);
    }


    /// <summary>
    /// Same three writes as GuardarRecords1, under the keys suffixed 2, for scene T2.
    /// </summary>
    public virtual void GuardarRecords2()
    {
        PlayerPrefs.SetInt("S2", s2);
        PlayerPrefs.SetInt ("Player RScore2", playerrecordT);
        PlayerPrefs.SetString ("Player Rname2", playerrecordN);
    }

    public virtual void GuardarRecords3()
    {
        PlayerPrefs.SetInt("S3", s3);
        PlayerPrefs.SetInt ("Player RScore3", playerrecordT);
        PlayerPrefs.SetString ("Player Rname3", playerrecordN);
    }


    public virtual void GuardarRecords4()
    {
        PlayerPrefs.SetInt("S4", s4);
        PlayerPrefs.SetInt ("Player RScore4", playerrecordT);
        PlayerPrefs.SetString ("Player Rname4", playerrecordN);
    }


    public virtual void GuardarRecords5()
    {
        PlayerPrefs.SetInt("S5", s5);
        PlayerPrefs.SetInt ("Player RScore5", playerrecordT);
        PlayerPrefs.SetString ("Player Rname5", playerrecordN);
    }


    public virtual void GuardarRecords6()
    {
        PlayerPrefs.SetInt("S6", s6);
        PlayerPrefs.SetInt ("Player RScore6", playerrecordT);
        PlayerPrefs.SetString ("Player Rname6", playerrecordN);
    }


    public virtual void GuardarRecords7()
    {
        PlayerPrefs.SetInt("S7", s7);
        PlayerPrefs.SetInt ("Player RScore7", playerrecordT);
        PlayerPrefs.SetString ("Player Rname7", playerrecordN);
    }


    public virtual void GuardarRecords8()
    {
        PlayerPrefs.SetInt("S8", s8);
        PlayerPrefs.SetInt ("Player RScore8", playerrecordT);
        PlayerPrefs.SetString ("Player Rname8", playerrecordN);
    }


    public virtual void GuardarRecords9()
    {
        PlayerPrefs.SetInt("S9", s9);
        PlayerPrefs.SetInt ("Player RScore9", playerrecordT);
        PlayerPrefs.SetString ("Player Rname9", playerrecordN);
    }


    public virtual void GuardarRecords10()
    {
        PlayerPrefs.SetInt("S10", s10);
        PlayerPrefs.SetInt ("Player RScore10", playerrecordT);
        PlayerPrefs.SetString ("Player Rname10", playerrecordN);
    }


    public virtual void GuardarRecords11()
    {
        PlayerPrefs.SetInt("S11", s11);
        PlayerPrefs.SetInt ("Player RScore11", playerrecordT);
        PlayerPrefs.SetString ("Player Rname11", playerrecordN);
    }


    public virtual void GuardarRecords12()
    {
        PlayerPrefs.SetInt("S12", s12);
        PlayerPrefs.SetInt ("Player RScore12", playerrecordT);
        PlayerPrefs.SetString ("Player Rname12", playerrecordN);
    }


    public virtual void GuardarRecords13()
    {
        PlayerPrefs.SetInt("S13", s13);
        PlayerPrefs.SetInt ("Player RScore13", playerrecordT);
        PlayerPrefs.SetString ("Player Rname13", playerrecordN);
    }


    public virtual void GuardarRecords14()
    {
        PlayerPrefs.SetInt("S14", s14);
        PlayerPrefs.SetInt ("Player RScore14", playerrecordT);
        PlayerPrefs.SetString ("Player Rname14", playerrecordN);
    }


    public virtual void GuardarRecords15()
    {
        PlayerPrefs.SetInt("S15", s15);
        PlayerPrefs.SetInt ("Player RScore15", playerrecordT);
        PlayerPrefs.SetString ("Player Rname15", playerrecordN);
    }


    public virtual void GuardarRecords16()
    {
        PlayerPrefs.SetInt("S16", s16);
        PlayerPrefs.SetInt ("Player RScore16", playerrecordT);
        PlayerPrefs.SetString ("Player Rname16", playerrecordN);
    }


    public virtual void GuardarRecords17()
    {
        PlayerPrefs.SetInt("S17", s17);
        PlayerPrefs.SetInt ("Player RScore17", playerrecordT);
        PlayerPrefs.SetString ("Player Rname17", playerrecordN);
    }


    public virtual void GuardarRecords18()
    {
        PlayerPrefs.SetInt("S18", s18);
        PlayerPrefs.SetInt ("Player RScore18", playerrecordT);
        PlayerPrefs.SetString ("Player Rname18", playerrecordN);
    }


    public virtual void GuardarRecords19()
    {
        PlayerPrefs.SetInt("S19", s19);
        PlayerPrefs.SetInt ("Player RScore19", playerrecordT);
        PlayerPrefs.SetString ("Player Rname19", playerrecordN);
    }


    public virtual void GuardarRecords20()
    {
        PlayerPrefs.SetInt("S20", s20);
        PlayerPrefs.SetInt ("Player RScore20", playerrecordT);
        PlayerPrefs.SetString ("Player Rname20", playerrecordN);
    }


    public virtual void GuardarRecords21()
    {
        PlayerPrefs.SetInt("S21", s21);
        PlayerPrefs.SetInt ("Player RScore21", playerrecordT);
        PlayerPrefs.SetString ("Player Rname21", playerrecordN);
    }


    public virtual void GuardarRecords22()
    {
        PlayerPrefs.SetInt("S22", s22);
        PlayerPrefs.SetInt ("Player RScore22", playerrecordT);
        PlayerPrefs.SetString ("Player Rname22", playerrecordN);
    }


    public virtual void GuardarRecords23()
    {
        PlayerPrefs.SetInt("S23", s23);
        PlayerPrefs.SetInt ("Player RScore23", playerrecordT);
        PlayerPrefs.SetString ("Player Rname23", playerrecordN);
    }


    public virtual void GuardarRecords24()
    {
        PlayerPrefs.SetInt("S24", s24);
        PlayerPrefs.SetInt ("Player RScore24", playerrecordT);
        PlayerPrefs.SetString ("Player Rname24", playerrecordN);
    }


    public virtual void GuardarRecords25()
    {
        PlayerPrefs.SetInt("S25", s25);
        PlayerPrefs.SetInt ("Player RScore25", playerrecordT);
        PlayerPrefs.SetString ("Player Rname25", playerrecordN);
    }


    public virtual void GuardarRecords26()
    {
        PlayerPrefs.SetInt("S26", s26);
        PlayerPrefs.SetInt ("Player RScore26", playerrecordT);
        PlayerPrefs.SetString ("Player Rname26", playerrecordN);
    }


    public virtual void GuardarRecords27()
    {
        PlayerPrefs.SetInt("S27", s27);
        PlayerPrefs.SetInt ("Player RScore27", playerrecordT);
        PlayerPrefs.SetString ("Player Rname27", playerrecordN);
    }


    public virtual void GuardarRecords28()
    {
        PlayerPrefs.SetInt("S28", s28);
        PlayerPrefs.SetInt ("Player RScore28", playerrecordT);
        PlayerPrefs.SetString ("Player Rname28", playerrecordN);
    }


    public virtual void GuardarRecords29()
    {
        PlayerPrefs.SetInt("S29", s29);
        PlayerPrefs.SetInt ("Player RScore29", playerrecordT);
        PlayerPrefs.SetString ("Player Rname29", playerrecordN);
    }


    /// <summary>
    /// Last stage, reached from scene GT6; its keys are the final ones deleted in Start.
    /// </summary>
    public virtual void GuardarRecords30()
    {
        PlayerPrefs.SetInt("S30", s30);
        PlayerPrefs.SetInt ("Player RScore30", playerrecordT);
        PlayerPrefs.SetString ("Player Rname30", playerrecordN);
    }


    public virtual void Main()
    {
    }
}
