/*
 * Formats two hundredths-of-a-second counts, player and oponente, as minutes:seconds:hundredths
 * into two Text fields.
 */
using UnityEngine;
using UnityEngine.UI;


public class quiengano : MonoBehaviour {

	public int player, oponente;
	public Text tiempo1,tiempo2,ganado;
	public int minu,seg,seg2,cente;
	public int minu2,seg4,seg3,cente2;



	// Use this for initialization
	void Start () {
	

	}
	
	public void CalcularMSC()
	{
	
	// Example: player 12345 gives 2 minutes, 123 whole seconds and 45 hundredths; the seconds wrap
	// to 3, so the text shows 02:03:45.
	minu= player/ 6000;
	seg = player / 100;
	cente = player % 100;
	if(seg<=60)
	{	
	seg2=seg;
	}
	if(seg>=60)
	{
	seg2=seg%60;
	}	
	
	tiempo1.text=string.Format("{0:00}:{1:00}:{2:00}",minu,seg2,cente);
	}

	public void CalcularMSC2()
	{
	minu2= oponente/ 6000;
	seg3 = oponente / 100;
	cente2 = oponente % 100;
	if(seg3<=60)
	{	
	seg4=seg3;
	}
	if(seg3>=60)
	{
	seg4=seg3%60;
	}	
	
	tiempo2.text=string.Format("{0:00}:{1:00}:{2:00}",minu2,seg4,cente2);
	}
}
