/*
 * Formats three time strings as min:seg:cen with two digits per field and shows them in three UI
 * Text labels. The constructor builds them, Start copies them into slots 0 to 2 of tempo, and
 * Update writes those slots to the labels every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class arrays : MonoBehaviour
{
	public Text posicions1;
	public Text posicions2;
	public Text posicions3;
	public int min = 0;
	public int seg = 0;
	public int cen = 0;
	public string tempoPepe;
	public string tempoCarlos;
	public string tempoAitor;
	public UnityScript.Lang.Array tempo = new UnityScript.Lang.Array();
	
	public arrays()
	{
		// With all counters at 0, each string is 00:00:00.
		tempoPepe = string.Format("{0:00}:{1:00}:{2:00}",min,seg,cen);
		tempoCarlos = string.Format("{0:00}:{1:00}:{2:00}",min,seg,cen);
		tempoAitor = string.Format("{0:00}:{1:00}:{2:00}",min,seg,cen);
	}
	
	public           virtual             void Start()
	{
        tempo[0] = tempoPepe;
        tempo[1] = tempoCarlos;
        tempo[2] = tempoAitor;
        Debug.Log(tempo[0]);
	}
	
	public           virtual             void Update()
	{
		posicions1.text = string.Empty + tempo[0];
		posicions2.text = string.Empty + tempo[1];
		posicions3.text = string.Empty + tempo[2];
	}
	
}
