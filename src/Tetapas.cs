/*
 * Supplies the reference times for thirty stages, six per region across five regions. Each public
 * static method overwrites the nine shared rival time fields with that stage's fixed values, then
 * picks the stage record. If the stage's PlayerPrefs flag is 1, it loads the player's saved time
 * and labels it PLAYER. If the flag is 0, it uses a hard-coded time and name. All methods write
 * the same static fields, so callers must call the current stage's method before reading them, and
 * the last call wins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;

public class Tetapas : MonoBehaviour {
	/// <summary>
	/// Flag read by the first stage from the key "Si"; the other stages use the keys "S2" to "S30",
	/// matching their field names.
	/// </summary>
	public static int si;
	/// <summary>
	/// Each sN caches the flag read by the Nth stage method and changes only when that method runs
	/// again.
	/// </summary>
	public static int s2, s3, s4, s5, s6, s7, s8, s9, s10;
	public static int s11, s12, s13, s14, s15, s16, s17, s18, s19, s20, s21, s22, s23, s24, s25,s26,s27,s28, s29, s30;
	/// <summary>
	/// Rival times shared by every stage method; each call replaces all nine, so no value from the
	/// previous stage survives.
	/// </summary>
	public static int Rolh, Mcrae, Kankunen, Sainz, Hirvonen, Burns, Salonen,Alen,Sordo;
	/// <summary>
	/// Record time for the stage loaded last. If the stage flag is neither 0 nor 1, neither branch
	/// runs and this keeps the previous stage's value.
	/// </summary>
	public static int recordT;
	/// <summary>
	/// Label paired with recordT: the literal PLAYER when the saved score is used, otherwise a
	/// fixed name chosen per stage.
	/// </summary>
	public static  string recordN;

	/// <summary>
	/// First stage of the first region. Example: with no "Si" key saved, GetInt returns 0, so
	/// recordT becomes 11000 with the default name; once "Si" holds 1, recordT is read from "Player
	/// RScore" instead.
	/// </summary>
	public static void TiemposUsaT1()
	{
		Rolh=11600;
		Mcrae=11700;
		Kankunen=11750;
		Sainz=11800;
		Hirvonen=11900;
		Burns=12000;
		Salonen=12200;
		Alen=12300;
		Sordo=12400;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the
		// default-record branch.
		si = PlayerPrefs.GetInt ("Si");
		
		// Flag 1 selects the stored player time. For this stage only, the score key has no number
		// suffix, while later stages append 2 to 30.
		if(si == 1){
			// If the flag is 1 but "Player RScore" was never written, GetInt yields 0 and the
			// record becomes 0.
			recordT=PlayerPrefs.GetInt ("Player RScore");
			recordN = "PLAYER";		
		}
		else if  (si == 0)
		{	
			// Hard-coded default record, used until the flag is set to 1.
			recordT=11000;
			recordN = "D.Sordo";
		}
	
	}
	/// <summary>
	/// Second stage; same pattern, with the flag "S2" and the score key "Player RScore2".
	/// </summary>
	public static void TiemposUsaT2()
	{

		Rolh=11900;
		Mcrae=11809;
		Kankunen=12057;
		Sainz=12109;
		Hirvonen=12308;
		Burns=12200;
		Salonen=12287;
		Alen=12301;
		Sordo=12406;

		// The flag key and the score key must carry the same number; otherwise one stage's flag
		// would be paired with another stage's saved time.
		s2 = PlayerPrefs.GetInt ("S2");
		if(s2 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore2");
			recordN = "PLAYER";		
		}
		else if  (s2 == 0)
		{	
			recordT=11800;
			recordN = "C.Sainz";
		}
	
	}
	
	/// <summary>
	/// Third stage, with the keys "S3" and "Player RScore3".
	/// </summary>
	public static void TiemposUsaT3()
		{
			Rolh=13600;
			Mcrae=13559;
			Kankunen=13609;
			Sainz=13809;
			Hirvonen=13909;
			Burns=13409;
			Salonen=13507;
			Alen=13528;
			Sordo=13619;
			
		s3 = PlayerPrefs.GetInt ("S3");
		if(s3 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore3");
				recordN = "PLAYER";		
			}
			else if  (s3 == 0)
			{	
				recordT=13400;
				recordN = "D.Sordo";
			}
		
		}

/// <summary>
/// Fourth stage. Its default record of 13350 is below every rival time set here; the lowest rival
/// is 13407, in the Salonen field.
/// </summary>
public static void TiemposUsaT4()
{
		Rolh=13510;
		Mcrae=13559;
		Kankunen=13509;
		Sainz=13785;
		Hirvonen=13809;
		Burns=13509;
		Salonen=13407;
		Alen=13428;
		Sordo=13519;
		
		s4 = PlayerPrefs.GetInt ("S4");
		if(s4 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore4");
			recordN = "PLAYER";		
		}
		else if  (s4 == 0)
		{	
			recordT=13350;
			recordN = "D.Sordo";
		}
	
}
/// <summary>
/// Fifth stage, with the keys "S5" and "Player RScore5".
/// </summary>
public static void TiemposUsaT5()
		{
			Rolh=15510;
			Mcrae=15559;
			Kankunen=15509;
			Sainz=15785;
			Hirvonen=15809;
			Burns=15508;
			Salonen=15407;
			Alen=15428;
			Sordo=15519;
			
		s5 = PlayerPrefs.GetInt ("S5");
		if(s5 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore5");
				recordN = "PLAYER";		
			}
			else if  (s5 == 0)
			{	
				recordT=14500;
				recordN = "R.Burns";
			}
		
		}
/// <summary>
/// Sixth and last stage of the first region. The fields are not in time order; here the lowest is
/// the Kankunen field at 14409, so any ranking must be done by the caller.
/// </summary>
public static void TiemposUsaT6()
	{
		Rolh=14410;
		Mcrae=14459;
		Kankunen=14409;
		Sainz=14485;
		Hirvonen=15709;
		Burns=15509;
		Salonen=15407;
		Alen=15428;
		Sordo=15519;

		s6 = PlayerPrefs.GetInt ("S6");
		if(s6 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore6");
			recordN = "PLAYER";		
		}
		else if  (s6 == 0)
		{	
			recordT=14100;
			recordN = "C.Mcrae";
		}

	}	

//Japon///////////////////////////////////////////////////////////////////
	
	public static void TiemposJapT1()
	{
	// Seventh stage, opening the second region, with the flag "S7" and the score key "Player
	// RScore7".
	Rolh=12600;
	Mcrae=12700;
	Kankunen=12750;
	Sainz=12300;
	Hirvonen=12900;
	Burns=13000;
	Salonen=13200;
	Alen=13300;
	Sordo=13400;

	s7 = PlayerPrefs.GetInt ("S7");
	if(s7 == 1){
	recordT=PlayerPrefs.GetInt ("Player RScore7");
			recordN = "PLAYER";		
	}
	else if  (s7 == 0)
		{	
			recordT=12100;
			recordN = "D.Sordo";
		}
	}
	public static void TiemposJapT2()
	{
		// Eighth stage. Example: with "S8" unset, recordT is 8250; with "S8" = 1 and "Player
		// RScore8" holding 8100, recordT becomes 8100 and recordN becomes PLAYER.
		Rolh=8800;
		Mcrae=8700;
		Kankunen=8750;
		Sainz=8950;
		Hirvonen=8903;
		Burns=9010;
		Salonen=9210;
		Alen=9330;
		Sordo=9450;

	s8 = PlayerPrefs.GetInt ("S8");
	if(s8 == 1){
	recordT=PlayerPrefs.GetInt ("Player RScore8");
			recordN = "PLAYER";		
	}
	else if  (s8 == 0)
		{	
			recordT=8250;
			recordN = "C.Sainz";
		}
	}
	public static void TiemposJapT3()
	{
		Rolh=10000;
		Mcrae=10010;
		Kankunen=10120;
		Sainz=10200;
		Hirvonen=10250;
		Burns=10257;
		Salonen=10300;
		Alen=10310;
		Sordo=10111;
	
		s9 = PlayerPrefs.GetInt ("S9");
		if(s9 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore9");
				recordN = "PLAYER";		
		}
		else if  (s9 == 0)
			{	
				recordT=9900;
				recordN = "C.Sainz";
			}
	}
	public static void TiemposJapT4()
	{
		Rolh=12700;
		Mcrae=12720;
		Kankunen=12750;
		Sainz=12300;
		Hirvonen=12900;
		Burns=13000;
		Salonen=13200;
		Alen=13300;
		Sordo=13400;

		s10 = PlayerPrefs.GetInt ("S10");
		if(s10 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore10");
				recordN = "PLAYER";		
		}
		else if  (s10 == 0)
			{	
				recordT=12100;
				recordN = "D.Sordo";
			}
	}
	public static void TiemposJapT5()
	{
		// Eleventh stage. Here the default record of 15900 is above all nine rival times, which
		// range from 14600 to 14900.
		Rolh=14720;
		Mcrae=14730;
		Kankunen=14650;
		Sainz=14602;
		Hirvonen=14705;
		Burns=14600;
		Salonen=14707;
		Alen=14880;
		Sordo=14900;
		
		s11 = PlayerPrefs.GetInt ("S11");
		if(s11 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore11");
				recordN = "PLAYER";		
			}
			else if  (s11 == 0)
			{	
				recordT=15900;
				recordN = "R.Burns";
			}
	}
	public static void TiemposJapT6()
	{
		Rolh=14320;
		Mcrae=14330;
		Kankunen=14350;
		Sainz=14302;
		Hirvonen=14405;
		Burns=14600;
		Salonen=14707;
		Alen=14880;
		Sordo=14900;

		s12 = PlayerPrefs.GetInt ("S12");
		if(s12 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore12");
				recordN = "PLAYER";		
			}
		else if  (s12 == 0)
			{	
				recordT=14250;
				recordN = "M.Alen";
			}
	}
//Australia//////////////////////////////////////////////
	public static void TiemposAusT1()
	{
		// Thirteenth stage, opening the third region, with the keys "S13" and "Player RScore13".
		Rolh=10320;
		Mcrae=10330;
		Kankunen=10350;
		Sainz=10302;
		Hirvonen=9405;
		Burns=9600;
		Salonen=9707;
		Alen=9880;
		Sordo=9900;
	
		s13 = PlayerPrefs.GetInt ("S13");
		if(s13 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore13");
			recordN = "PLAYER";		
		}
		else if  (s13 == 0)
			{	
				recordT=9000;
				recordN = "M.Alen";
			}
	}
	public static void TiemposAusT2()
	{
		Rolh=16320;
		Mcrae=16330;
		Kankunen=16350;
		Sainz=16302;
		Hirvonen=16405;
		Burns=16600;
		Salonen=16707;
		Alen=16880;
		Sordo=16900;

		s14 = PlayerPrefs.GetInt ("S14");
		if(s14 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore14");
				recordN = "PLAYER";		
			}
		else if  (s14 == 0)
			{	
				recordT=16000;
				recordN = "C.Sainz";
			}
	}
	public static void TiemposAusT3()
	{
		// Assigns the same rival times and the same default record (16000) as TiemposAusT2; only
		// the flag and score keys differ ("S15" here, "S14" there).
		Rolh=16320;
		Mcrae=16330;
		Kankunen=16350;
		Sainz=16302;
		Hirvonen=16405;
		Burns=16600;
		Salonen=16707;
		Alen=16880;
		Sordo=16900;
	
		s15 = PlayerPrefs.GetInt ("S15");
		
		if(s15 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore15");
				recordN = "PLAYER";		
		}
		else if  (s15 == 0)
		{	
			recordT=16000;
			recordN = "C.Sainz";
		}
	}
	public static void TiemposAusT4()
	{
		Rolh=18320;
		Mcrae=18330;
		Kankunen=18350;
		Sainz=18302;
		Hirvonen=18405;
		Burns=18600;
		Salonen=18707;
		Alen=18880;
		Sordo=18900;

		s16 = PlayerPrefs.GetInt ("S16");
		if(s16 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore16");
				recordN = "PLAYER";		
			}
		else if  (s16 == 0)
			{	
				recordT=17500;
				recordN = "C.Sainz";
			}
	}
	public static void TiemposAusT5()
	{
		Rolh=9320;
		Mcrae=9330;
		Kankunen=9350;
		Sainz=9302;
		Hirvonen=9405;
		Burns=9600;
		Salonen=9707;
		Alen=9880;
		Sordo=9900;
		
		s17 = PlayerPrefs.GetInt ("S17");
		if(s17 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore17");
				recordN = "PLAYER";		
			}
		else if  (s17 == 0)
			{	
				recordT=8500;
				recordN = "M.Alen";
			}
	}
	public static void TiemposAusT6()
	{
		Rolh=12020;
		Mcrae=12030;
		Kankunen=12050;
		Sainz=12002;
		Hirvonen=12045;
		Burns=12600;
		Salonen=12057;
		Alen=12080;
		Sordo=12001;

		s18 = PlayerPrefs.GetInt ("S18");
		if(s18 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore18");
				recordN = "PLAYER";		
			}
		else if  (s18 == 0)
			{	
				recordT=11500;
				recordN = "D.Sordo";
			}
	}

//Finlandia////////////////////////////////

	public static void TiemposFinT1()
	{
		// Nineteenth stage, opening the fourth region, with the keys "S19" and "Player RScore19".
		Rolh=11520;
		Mcrae=11630;
		Kankunen=11550;
		Sainz=11702;
		Hirvonen=11545;
		Burns=11500;
		Salonen=11857;
		Alen=11580;
		Sordo=11501;
	
		s19 = PlayerPrefs.GetInt ("S19");
		if(s19 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore19");
				recordN = "PLAYER";		
			}
		else if  (s19 == 0)
			{	
				recordT=11000;
				recordN = "C.Sainz";
			}
	}
	public static void TiemposFinT2()
	{
		Rolh=13120;
		Mcrae=13230;
		Kankunen=13250;
		Sainz=13002;
		Hirvonen=13045;
		Burns=13000;
		Salonen=13157;
		Alen=13080;
		Sordo=13601;

		s20 = PlayerPrefs.GetInt ("S20");
		if(s20 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore20");
			recordN = "PLAYER";		
			}
		else if  (s20 == 0)
			{	
				recordT=12500;
				recordN = "C.Sainz";
			}
	}
	public static void TiemposFinT3()
	{
		Rolh=13820;
		Mcrae=13830;
		Kankunen=13850;
		Sainz=13702;
		Hirvonen=17045;
		Burns=13900;
		Salonen=13857;
		Alen=13980;
		Sordo=14001;
	
		s21 = PlayerPrefs.GetInt ("S21");
		if(s21 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore21");
				recordN = "PLAYER";		
			}
		else if  (s21 == 0)
			{	
				recordT=13400;
				recordN = "W.Rolh";
			}
	}
	public static void TiemposFinT4()
	{
		Rolh=11420;
		Mcrae=11530;
		Kankunen=11350;
		Sainz=11302;
		Hirvonen=11245;
		Burns=11700;
		Salonen=11657;
		Alen=11580;
		Sordo=11401;

		s22 = PlayerPrefs.GetInt ("S22");
		if(s22 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore22");
				recordN = "PLAYER";		
			}
		else if  (s22 == 0)
			{	
				recordT=11000;
				recordN = "C.Mcrae";
			}
	}
	public static void TiemposFinT5()
	{
		Rolh=10800;
		Mcrae=10830;
		Kankunen=10950;
		Sainz=10802;
		Hirvonen=11045;
		Burns=10900;
		Salonen=10857;
		Alen=11180;
		Sordo=11401;
	
		s23 = PlayerPrefs.GetInt ("S23");
		if(s23 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore23");
				recordN = "PLAYER";		
			}
		else if  (s23 == 0)
			{	
				recordT=10500;
				recordN = "M.Hirvonen";
			}
	}
	public static void TiemposFinT6()
	{
		Rolh=11900;
		Mcrae=11930;
		Kankunen=12050;
		Sainz=12002;
		Hirvonen=12045;
		Burns=11900;
		Salonen=11857;
		Alen=12180;
		Sordo=12201;

		s24 = PlayerPrefs.GetInt ("S24");
		if(s24 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore24");
				recordN = "PLAYER";		
			}
		else if  (s24 == 0)
		{	
			recordT=11700;
			recordN = "J.Kankunen";
		}
	}

	//GB/////////////////////////////////

	public static void TiemposGBT1()
	{
		// Twenty-fifth stage, opening the last region, with the keys "S25" and "Player RScore25".
		Rolh=15200;
		Mcrae=15330;
		Kankunen=15450;
		Sainz=15102;
		Hirvonen=15345;
		Burns=15900;
		Salonen=15857;
		Alen=15180;
		Sordo=15201;
	
		s25 = PlayerPrefs.GetInt ("S25");
		if(s25 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore25");
				recordN = "PLAYER";		
			}
		else if  (s25 == 0)
		{	
			recordT=14900;
			recordN = "C.Sainz";
		}
	}
	public static void TiemposGBT2()
	{
		Rolh=15500;
		Mcrae=15530;
		Kankunen=15550;
		Sainz=15502;
		Hirvonen=15545;
		Burns=15500;
		Salonen=15457;
		Alen=15380;
		Sordo=15301;
	
		s26 = PlayerPrefs.GetInt ("S26");
		if(s26 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore26");
				recordN = "PLAYER";		
		}
		else if  (s26 == 0)
			{	
				recordT=15100;
				recordN = "C.Mcrae";
			}
	}
public static void TiemposGBT3()
	{
		Rolh=14400;
		Mcrae=14530;
		Kankunen=14550;
		Sainz=14502;
		Hirvonen=14545;
		Burns=14500;
		Salonen=14457;
		Alen=14380;
		Sordo=14301;
	
		s27 = PlayerPrefs.GetInt ("S27");
		if(s27 == 1){
		recordT=PlayerPrefs.GetInt ("Player RScore27");
				recordN = "PLAYER";		
			}
		else if  (s27 == 0)
			{	
				recordT=14000;
				recordN = "R.Burns";
			}
	}
public static void TiemposGBT4()
{
		Rolh=12400;
		Mcrae=12530;
		Kankunen=12550;
		Sainz=12502;
		Hirvonen=12245;
		Burns=12500;
		Salonen=12457;
		Alen=12280;
		Sordo=12301;
	
		s28 = PlayerPrefs.GetInt ("S28");
		if(s28 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore28");
				recordN = "PLAYER";		
		}
		else if  (s28 == 0)
			{	
				recordT=11900;
				recordN = "R.Burns";
			}
	
}
public static void TiemposGBT5()
		{
			Rolh=13500;
			Mcrae=13530;
			Kankunen=13550;
			Sainz=13502;
			Hirvonen=14245;
			Burns=14500;
			Salonen=14457;
			Alen=15280;
			Sordo=15301;
			
		s29 = PlayerPrefs.GetInt ("S29");
		if(s29 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore29");
				recordN = "PLAYER";		
			}
			else if  (s29 == 0)
			{	
				recordT=13200;
				recordN = "C.Mcrae";
			}
		
		}
/// <summary>
/// Thirtieth and final stage; "S30" is the highest-numbered flag key this class reads.
/// </summary>
public static void TiemposGBT6()
	{
		Rolh=14100;
		Mcrae=14530;
		Kankunen=14550;
		Sainz=14502;
		Hirvonen=14245;
		Burns=14500;
		Salonen=14457;
		Alen=15280;
		Sordo=15301;

		s30 = PlayerPrefs.GetInt ("S30");
		if(s30 == 1){
			recordT=PlayerPrefs.GetInt ("Player RScore30");
				recordN = "PLAYER";		
			}
		else if  (s30 == 0)
		{	
			// Default record, used while "S30" is 0 or missing.
			recordT=13500;
			recordN = "T.Ferrando";
		}
	}
}
