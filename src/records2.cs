/*
 * Runs when an object tagged coche enters the trigger. It ranks three drivers' integer times,
 * counted in hundredths, and formats each as minutes:seconds:hundredths with a gap to the leader.
 * The names, times and gaps go into three rows of Text. CalcularMSC and CalcularDiff exchange data
 * through fields: the caller sets tiempo, and tempoPrimeiro for the gap, then reads tempotio or
 * tempodiff afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

public class records2 : MonoBehaviour {

	public int evvorio;
	public int dalmero;
	public int pridabex;
	public string ncarlos="evvorio";
	public string npepe="dalmero";
	public string naitor="pridabex";
	public string tempoDalmero;
	public string tempoEvvorio;
	public string tempoPridabex;
	public string tempotio;
	public string tempodiffDalmero;
	public string tempodiffEvvorio;
	public string tempodiffPridabex;
	public Array tiempoMSC= new Array();
	public Array atiempodiff= new Array();
	public Text  posicions1;
	public Text	 posicions2;
	public Text	 posicions3;
	public Text	 posicions4;
	public Text tempo1;
	public Text	 tempo2;
	public Text	 tempo3;
	public Text	 tempo4;
	public Text tempodiff1;
	public Text tempodiff2;
	public Text tempodiff3;
	public Text tempodiff4;
	public string stempodiffDalmero;
	public string stempodiffEvvorio;
	public string stempodiffPridabex;
	public int tiempo;
	public int minu;
	public int seg;
	public int seg2;
	public int cente;
	public int difCente;
	public int minudiff;
	public int segdiff;
	public int seg2diff;
	public int centediff;
	public int tempoPrimeiro;
	public string tempodiff;
	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag=="coche")
		{
			tempoDalmero=string.Format("{0:00}:{1:00}:{2:00}", minu,seg2,cente);
			tempoEvvorio=string.Format("{0:00}:{1:00}:{2:00}", minu,seg2,cente);
			tempoPridabex=string.Format("{0:00}:{1:00}:{2:00}", minu,seg2,cente);

			tempodiffDalmero=string.Format("+{0:00}:{1:00}:{2:00}", minudiff,seg2diff,centediff);
			tempodiffEvvorio=string.Format("+{0:00}:{1:00}:{2:00}", minudiff,seg2diff,centediff);
			tempodiffPridabex=string.Format("+{0:00}:{1:00}:{2:00}", minudiff,seg2diff,centediff);

			var array = new Array(new object[]{evvorio,dalmero,pridabex});
			array.Sort();
			// The smallest time belongs to the leader, and every gap is measured against it.
			tempoPrimeiro=(int)array[0];
			// Holds driver names by row index, matching the sorted times.
			var ndoCorredor = new Array();
			// Each driver takes one row: with equal times dalmero comes first, then evvorio, then
			// pridabex.
			bool puestoDalmero=false, puestoEvvorio=false, puestoPridabex=false;
			for(var x=0;x<array.length;x++)
			{
				if((int)array[x]==dalmero && !puestoDalmero)
				{
					puestoDalmero=true;
					ndoCorredor[x]=npepe;
					tiempo=dalmero;
					// tiempo must be set before this call, because CalcularMSC reads it and leaves
					// the formatted text in tempotio.
					CalcularMSC();
					tempoDalmero=tempotio;
					tiempoMSC[x]=tempoDalmero;

					// This uses the same tiempo, so the leader's own row shows +00:00:00.
					CalcularDiff();
					tempodiffDalmero=tempodiff;
					atiempodiff[x]=tempodiffDalmero;
				}
				else if((int)array[x]==evvorio && !puestoEvvorio)
				{
					puestoEvvorio=true;
					ndoCorredor[x]=ncarlos;
					tiempo=evvorio;
					CalcularMSC();
					tempoEvvorio=tempotio;
					tiempoMSC[x]=tempoEvvorio;

					CalcularDiff();
					tempodiffEvvorio=tempodiff;
					atiempodiff[x]=tempodiffEvvorio;
				}
				else if((int)array[x]==pridabex && !puestoPridabex)
				{
					puestoPridabex=true;
					ndoCorredor[x]=naitor;
					tiempo=pridabex;
					CalcularMSC();
					tempoPridabex=tempotio;
					tiempoMSC[x]=tempoPridabex;

					CalcularDiff();
					tempodiffPridabex=tempodiff;
					atiempodiff[x]=tempodiffPridabex;
				}
			}

			// Row 0 is the fastest time because the rows follow the sorted array.
			posicions1.text=string.Empty+ndoCorredor[0];
			posicions2.text=string.Empty+ndoCorredor[1];
			posicions3.text=string.Empty+ndoCorredor[2];




			tempo1.text="  "+tiempoMSC[0];
			tempo2.text="  "+tiempoMSC[1];
			tempo3.text="  "+tiempoMSC[2];

			tempodiff1.text="  "+atiempodiff[0];
			tempodiff2.text="  "+atiempodiff[1];
			tempodiff3.text="  "+atiempodiff[2];
		}
	}
	
	/// <summary>
	/// Splits tiempo into minutes, seconds within the minute and hundredths. For example, 12345
	/// gives minu 2, seg 123, seg2 3 and cente 45, which formats as 02:03:45.
	/// </summary>
	public void CalcularMSC()
    {
    	minu = tiempo/6000;  
    	seg = tiempo/100;  
    	cente = tiempo %100;
    	// At exactly 60 both tests pass, and the second one sets seg2 to 0.
    	if (seg <=60)
    	    seg2 = seg;
    	if (seg >= 60)
    	    seg2 = seg%60;
		tempotio=string.Format("{0:00}:{1:00}:{2:00}", minu,seg2,cente);
    }

    /// <summary>
    /// Formats the absolute gap to the leader, split the same way as CalcularMSC. For example, a
    /// leader at 12345 and tiempo 12500 give difCente 155 after the sign flip, which formats as
    /// +00:01:55.
    /// </summary>
    public void CalcularDiff()
    {
    	difCente = tempoPrimeiro-tiempo;
    	// tempoPrimeiro is the smallest time, so the raw difference is zero or negative until it
    	// is flipped.
    	if (difCente <= -1)
    	    difCente *= -1;
    	minudiff = difCente/6000;  
    	segdiff = difCente/100;  
    	centediff = difCente %100;
    	if (segdiff <=60)
    	    seg2diff = segdiff;
    	if (segdiff >= 60)
    	    seg2diff = segdiff%60;
		tempodiff=string.Format("+{0:00}:{1:00}:{2:00}", minudiff,seg2diff,centediff);
    }
}
