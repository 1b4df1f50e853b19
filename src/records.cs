/*
 * Ranks ten integer scores every frame. Nine fixed values plus xogador are sorted ascending and
 * copied in order into the ten position fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
public class records : MonoBehaviour {

	public int xogador;
	public string nxogador="Evvorio";
	public int cpu1;
	public int cpu2;
	public int cpu3;
	public int cpu4;
	public int cpu5;
	public int cpu6; 
	public int cpu7; 
	public int cpu8;
	public int cpu9;
	public string ncpu1 = "W.Rolh";
	public string ncpu2 = "C.Mcrae";
	public string ncpu3 = "J.Kankunen";
	public string ncpu4 = "C.Sainz";
	public string ncpu5 = "M.Hirvonen";
	public string ncpu6 = "R.Burns";
	public string ncpu7 = "T.Salonen";
	public string ncpu8 = "M.Alen";
	public string ncpu9 = "D.Sordo";
	public Text  posicions1;
	public Text  posicions2;
	public Text  posicions3;
	public Text  posicions4;
	public Text  posicions5;
	public Text  posicions6;
	public Text  posicions7;
	public Text  posicions8;
	public Text  posicions9;
	public Text  posicions10;
	public int posuno;
	public int posdos;
	public int postres;
	public int poscuatro;
	public int poscinco;
	public int posseis;
	public int possiete;
	public int posocho;
	public int nueve;
	public int posdiez;
    void Update () 
    {
    	// These are reassigned on every frame, so any value set in the inspector for them is
    	// overwritten.
    	cpu1=3;
    	cpu2=2;
    	cpu3=16;
    	cpu4=1020;
    	cpu5=35;
    	cpu6=20;
    	cpu7=14;
    	cpu8=120;
    	cpu9=11;

    	// Sort puts the smallest value first. With xogador at 0, posuno gets 0, posdos 2 and
    	// posdiez 1020. Reading index 9 relies on the array holding exactly ten values.
    	var array = new Array(new object[]{cpu1,cpu2,cpu3,cpu4,cpu5,cpu6,cpu7,cpu8,cpu9, xogador});
		array.Sort();
		
		posuno=(int)array[0];
		posdos=(int)array[1];
		postres=(int)array[2];
		poscuatro=(int)array[3];
		poscinco=(int)array[4];
		posseis=(int)array[5];
		possiete=(int)array[6];
		posocho=(int)array[7];
		nueve=(int)array[8];
		posdiez=(int)array[9];
	}

}
