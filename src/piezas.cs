/*
 * Decides at scene start which of four detachable car parts are drawn. The per-part flags are
 * static, so they survive a scene load. Depending on choques.campeonato and the level name, they
 * are read from PlayerPrefs, reset or kept as they are. A flag of 0 shows the part and 1 hides it.
 */
using UnityEngine;

public class piezas : MonoBehaviour {
	
	public	GameObject defensaD;
	public	GameObject defensaT;
	public	GameObject aleron;
	public	GameObject capo;

	/// <summary>
	/// When this is true in campeonato 2, Start clears the flags once and then turns it back off.
	/// </summary>
	public static bool primertramo;
	public static int dD;
	public static int dT;
	public static int ale;
	public static int cap;
	// Use this for initialization
	void Awake () 
	{
		// Lookups by scene object name replace any reference set in the inspector, so objects with
		// these exact names must exist in the scene.
		aleron 		= GameObject.Find("ale");
		defensaD 	= GameObject.Find("dD");
		capo 		= GameObject.Find("cap");
		defensaT 	= GameObject.Find("dT");
	}
	void Start () 
	{
		if(choques.campeonato==1)
		{
			dD = PlayerPrefs.GetInt("DDs");
			dT = PlayerPrefs.GetInt("DTs");
			cap = PlayerPrefs.GetInt("Caps");
			ale = PlayerPrefs.GetInt("Ales");
		}
		if(choques.campeonato==2)
		if(primertramo)
		{
			dD = 0;
			dT = 0;
			cap = 0;
			ale = 0;
			primertramo=false;
		}
		if(choques.campeonato==0)
		{
			dD = 0;
			dT = 0;
			cap = 0;
			ale = 0;
		}
		if(choques.campeonato==2)
		if(Application.loadedLevelName=="T1"||
		   Application.loadedLevelName=="JT1" ||
		   Application.loadedLevelName=="AT1" ||
		   Application.loadedLevelName=="FT1" ||
		   Application.loadedLevelName=="GT1" )
		{
			dD = 0;
			dT = 0;
			cap = 0;
			ale = 0;
		}
		// A flag value other than 0 or 1 leaves the renderer as it was.
		if(dD==0)
			defensaD.renderer.enabled=true;
		else
		if(dD==1)
			defensaD.renderer.enabled=false;

		if(dT==0)
			defensaT.renderer.enabled=true;
		else
		if(dT==1)
			defensaT.renderer.enabled=false;

		if(ale==0)
			aleron.renderer.enabled=true;
		else
		if(ale==1)
			aleron.renderer.enabled=false;

		if(cap==0)
			capo.renderer.enabled=true;
		else
		if(cap==1)
			capo.renderer.enabled=false;
	}
}
