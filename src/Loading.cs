/*
 * Shows a loading screen for a rally stage, sometimes preceded by an ad prompt panel, and then
 * loads that stage's scene. Start reads saved preferences, pauses audio and fills the stage label
 * from one of three indices, chosen by the static mode value choques.campeonato. It then either
 * starts TiempoLoading at once or goes through Miraranuncios. When Miraranuncios shows the panel
 * and arms noactivo, Update polls until the panels are closed and then starts TiempoLoading one
 * time. TiempoLoading waits for a time set by the ad preference, then maps the same mode and index
 * to a scene name, so the label tables in Start must stay in step with the scene tables there.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Loading : MonoBehaviour {

	RevMob revmob;
   
    /// <summary>
    /// Hidden on the first run and shown on every later one, the opposite of ajustaimajen,
    /// depending on the saved Novideos counter.
    /// </summary>
    public GameObject negro;
	public GameObject ajustaimajen;
	public Text nivel;
	public Text or;
	/// <summary>
	/// Loading indicator: hidden while the ad panel is up and shown again as soon as TiempoLoading
	/// starts.
	/// </summary>
	public GameObject loadings;
	/// <summary>
	/// Championship stage index read from the FaseCamp preference, only when campeonato is 1: 0–29
	/// are stages and 30 is the closing screen.
	/// </summary>
	public int faseCamp2;
	public GameObject panel;
	public GameObject panel2;
	public GameObject panel3;
	/// <summary>
	/// Set when Miraranuncios shows the panel, so that Update starts loading once the panels close;
	/// it is cleared there so the load starts only once.
	/// </summary>
	public bool noactivo;
	public Text activaintrnet;
	/// <summary>
	/// Language preference: 0 selects the English message and any other value the Spanish one.
	/// </summary>
	public int idiosmais;
	/// <summary>
	/// Value of the Anuncios preference: 1 skips the ad prompt and shortens the wait to 2 seconds.
	/// </summary>
	public int publioff;
	/// <summary>
	/// Count of Start runs, persisted under Novideos; Start reads it, uses it, increments it and
	/// saves it.
	/// </summary>
	public int novideos;
	public static int contadorfases;
	public int salir;



	
	void Awake () {
  
      
        
    }


	
	/// <summary>
	/// Starts the same wait-then-load coroutine that Start, Update and Miraranuncios use.
	/// </summary>
	void Salir () {
        
    StartCoroutine( TiempoLoading());    
        
        
    }






	 /// <summary>
	 /// Order matters here: novideos is incremented before Miraranuncios reads it, so the panel
	 /// threshold of 2 is reached on the second run. Example: a stored 0 hides negro and becomes 1,
	 /// and 1 &lt; 2 so loading starts straight away; a stored 1 becomes 2 and the panel shows.
	 /// </summary>
	 void Start ()
	{
		novideos = PlayerPrefs.GetInt ("Novideos");
		if (novideos == 0) {
			
			negro.SetActive (false);
			ajustaimajen.SetActive (true);
		} else {
			
			negro.SetActive (true);
			ajustaimajen.SetActive (false);
		}
		novideos++;
		PlayerPrefs.SetInt ("Novideos", novideos);
		publioff = PlayerPrefs.GetInt ("Anuncios");

		// Pauses all audio through the global static flag; nothing in this class sets it back to
		// false.
		AudioListener.pause = true;
	
	

		   
        idiosmais = PlayerPrefs.GetInt("Idioma");
		if (idiosmais==0)
		activaintrnet.text="YOU NOT HAVE INTERNET ACCES, THE GAMES COST MONEY TO CREATE THEM, WE FINANCE WHEN YOU RECEIVE ADS OR YOU BUY WE PRODUCTS, YOU MUST CONNECT TO INTERNET TO RECEIVE ADS, OR ELSE BUY no ads IN THE SHOP. WITH YOUR CONTRIBUTION WE CAN MAKE MORE AND BETTER GAMES, THANKS";
		else
		activaintrnet.text="NO TIENES CONEXION A INTERNET, LOS JUEGOS CUESTAN DINERO HACERLOS Y NOSOTROS NOS FINANCIAMOS GRACIAS A LA PUBLICIDAD QUE RECIBES O A LAS COMPRAS INTEGRADAS, TU DEBES CONECTARTE A INTERNET PARA PODER RECIBIR ANUNCIOS O POR EL CONTRARIO TAMBIEN PUEDES COMPRAR no ads EN LA TIENDA, CON TU CONTRIBUCION PODREMOS HACER MAS Y MEJORES JUEGOS, GRACIAS";
       
	
	// Championship mode takes the label from the saved 0-based index, six stages per country in
	// the order USA, Japan, Australia, Finland, Great Britain, with 30 as the closing message.
	// Example: faseCamp2 8 gives Japan SS3.
	if (choques.campeonato == 1) 
			{
			
			faseCamp2 = PlayerPrefs.GetInt ("FaseCamp");
		     
			
			if (faseCamp2 == 0) nivel.text = "Usa SS1. Creeck National 4.2km";
			if (faseCamp2 == 1) nivel.text = "Usa SS2. Capitain Mountain 5.1km";
			if (faseCamp2== 2) nivel.text = "Usa SS3. Peakmist 4.9km";
			if (faseCamp2 == 3) nivel.text = "Usa SS4. New Jhon 4.6km";
			if (faseCamp2 == 4) nivel.text = "Usa SS5. Oklanorma 5.6km";
			if (faseCamp2 == 5) nivel.text = "Usa SS6. Pikeshell 4.6km";
			if (faseCamp2 == 6) nivel.text = "Japan SS1. Toyama 5.6km";
			if (faseCamp2 == 7) nivel.text = "Japan SS2. Iwaki Forest 3.9km";
			if (faseCamp2 == 8) nivel.text = "Japan SS3. Sendai 4.1km";
			if (faseCamp2 == 9) nivel.text = "Japan SS4. Toyama II 5.6km";
			if (faseCamp2 == 10) nivel.text = "Japan SS5. Osaka 7.8km";
			if (faseCamp2 == 11) nivel.text = "Japan SS6. Fukushiva 7.4km";
			
			if (faseCamp2 == 12) nivel.text = "Australia SS1. Cargelligo 4.4km";
			if (faseCamp2 == 13) nivel.text = "Australia SS2. Wollemi 7.3km";
			if (faseCamp2 == 14) nivel.text = "Australia SS3. Wollemi II 7.3km";
			if (faseCamp2 == 15) nivel.text = "Australia SS4. Dungong 5.9km";
			if (faseCamp2 == 16) nivel.text = "Australia SS5. Tartala 4.4km";
			if (faseCamp2 == 17) nivel.text = "Australia SS6. Timber 7.3km";
			
			if (faseCamp2 == 18) nivel.text = "Finland SS1. Kirkkosaari 5.5km";
			if (faseCamp2 == 19) nivel.text = "Finland SS2. Rautavaara 6.5km";
			if (faseCamp2 == 20) nivel.text = "Finland SS3. Porovesi 7.2km";
			if (faseCamp2 == 21) nivel.text = "Finland SS4. Islami 6.1km";
			if (faseCamp2 == 22) nivel.text = "Finland SS5. Vierema 5.2km";
			if (faseCamp2 == 23) nivel.text = "Finland SS6. Vuolijoki 6.8km";
			
			if (faseCamp2 == 24) nivel.text = "Great Britain SS1. Condover 7.2km";
			if (faseCamp2 == 25) nivel.text = "Great Britain SS2. Monmouth 7.1km";
			if (faseCamp2 == 26) nivel.text = "Great Britain SS3. Leek 5.8km";
			if (faseCamp2 == 27) nivel.text = "Great Britain SS4 Ripley 4.5km";
			if (faseCamp2 == 28) nivel.text = "Great Britain SS5. Belper 5.5km";
			if (faseCamp2 == 29) nivel.text = "Great Britain SS6. Newport 6.7km";
			
			if (faseCamp2 == 30) nivel.text = "CONGRATULATIONS!!!!!";
			
			}
	
	
	
	
			// Mode 2 uses the static Finaltramo.faserally with the same 0-based layout, and only
			// 0–29 set a label here; any other value leaves the text as it was.
			if (choques.campeonato == 2) 
			{          
			if (Finaltramo.faserally== 0) nivel.text = "Usa SS1. Creeck National 4.2km";
			if (Finaltramo.faserally == 1) nivel.text = "Usa SS2. Capitain Mountain 5.1km";
			if (Finaltramo.faserally== 2) nivel.text = "Usa SS3. Peakmist 4.9km";
			if (Finaltramo.faserally== 3) nivel.text = "Usa SS4. New Jhon 4.6km";
			if (Finaltramo.faserally == 4) nivel.text = "Usa SS5. Oklanorma 5.6km";
			if (Finaltramo.faserally== 5) nivel.text = "Usa SS6. Pikeshell 4.6km";
			if (Finaltramo.faserally== 6) nivel.text = "Japan SS1. Toyama 5.6km";
			if (Finaltramo.faserally== 7) nivel.text = "Japan SS2. Iwaki Forest 3.9km";
			if (Finaltramo.faserally == 8) nivel.text = "Japan SS3. Sendai 4.1km";
			if (Finaltramo.faserally == 9) nivel.text = "Japan SS4. Toyama II 5.6km";
			if (Finaltramo.faserally == 10) nivel.text = "Japan SS5. Osaka 7.8km";
			if (Finaltramo.faserally == 11) nivel.text = "Japan SS6. Fukushiva 7.4km";
			
			if (Finaltramo.faserally == 12) nivel.text = "Australia SS1. Cargelligo 4.4km";
			if (Finaltramo.faserally== 13) nivel.text = "Australia SS2. Wollemi 7.3km";
			if (Finaltramo.faserally == 14) nivel.text = "Australia SS3. Wollemi II 7.3km";
			if (Finaltramo.faserally == 15) nivel.text = "Australia SS4. Dungong 5.9km";
			if (Finaltramo.faserally == 16) nivel.text = "Australia SS5. Tartala 4.4km";
			if (Finaltramo.faserally == 17) nivel.text = "Australia SS6. Timber 7.3km";
			
			if (Finaltramo.faserally == 18) nivel.text = "Finland SS1. Kirkkosaari 5.5km";
			if (Finaltramo.faserally == 19) nivel.text = "Finland SS2. Rautavaara 6.5km";
			if (Finaltramo.faserally == 20) nivel.text = "Finland SS3. Porovesi 7.2km";
			if (Finaltramo.faserally == 21) nivel.text = "Finland SS4. Islami 6.1km";
			if (Finaltramo.faserally == 22) nivel.text = "Finland SS5. Vierema 5.2km";
			if (Finaltramo.faserally == 23) nivel.text = "Finland SS6. Vuolijoki 6.8km";
			
			if (Finaltramo.faserally == 24) nivel.text = "Great Britain SS1. Condover 7.2km";
			if (Finaltramo.faserally == 25) nivel.text = "Great Britain SS2. Monmouth 7.1km";
			if (Finaltramo.faserally == 26) nivel.text = "Great Britain SS3. Leek 5.8km";
			if (Finaltramo.faserally == 27) nivel.text = "Great Britain SS4. Ripley 4.5km";
			if (Finaltramo.faserally == 28) nivel.text = "Great Britain SS5. Belper 5.5km";
			if (Finaltramo.faserally == 29) nivel.text = "Great Britain SS6. Newport 6.7km";
			
			}
		
			// Single-stage mode uses eligetramorally.selecTramo, which is 1-based: selecTramo 7 is
			// Japan SS1, the same stage as index 6 in the other modes. Mode 4 matches none of
			// these blocks, so its label is not set here.
			if (choques.campeonato == 0) 
			{          
			if (eligetramorally.selecTramo== 1) nivel.text = "Usa SS1. Creeck National 4.2km";
			if (eligetramorally.selecTramo == 2) nivel.text = "Usa SS2. Capitain Mountain 5.1km";
			if (eligetramorally.selecTramo== 3) nivel.text = "Usa SS3. Peakmist 4.9km";
			if (eligetramorally.selecTramo== 4) nivel.text = "Usa SS4. New Jhon 4.6km";
			if (eligetramorally.selecTramo == 5) nivel.text = "Usa SS5. Oklanorma 5.6km";
			if (eligetramorally.selecTramo== 6) nivel.text = "Usa SS6. Pikeshell 4.6km";
			if (eligetramorally.selecTramo== 7) nivel.text = "Japan SS1. Toyama 5.6km";
			if (eligetramorally.selecTramo== 8) nivel.text = "Japan SS2. Iwaki Forest 3.9km";
			if (eligetramorally.selecTramo == 9) nivel.text = "Japan SS3. Sendai 4.1km";
			if (eligetramorally.selecTramo == 10) nivel.text = "Japan SS4. Toyama II 5.6km";
			if (eligetramorally.selecTramo == 11) nivel.text = "Japan SS5. Osaka 7.8km";
			if (eligetramorally.selecTramo == 12) nivel.text = "Japan SS6. Fukushiva 7.4km";
			
			if (eligetramorally.selecTramo == 13) nivel.text = "Australia SS1. Cargelligo 4.4km";
			if (eligetramorally.selecTramo== 14) nivel.text = "Australia SS2. Wollemi 7.3km";
			if (eligetramorally.selecTramo == 15) nivel.text = "Australia SS3. Wollemi II 7.3km";
			if (eligetramorally.selecTramo == 16) nivel.text = "Australia SS4. Dungong 5.9km";
			if (eligetramorally.selecTramo == 17) nivel.text = "Australia SS5. Tartala 4.4km";
			if (eligetramorally.selecTramo == 18) nivel.text = "Australia SS6. Timber 7.3km";
			
			if (eligetramorally.selecTramo == 19) nivel.text = "Finland SS1. Kirkkosaari 5.5km";
			if (eligetramorally.selecTramo == 20) nivel.text = "Finland SS2. Rautavaara 6.5km";
			if (eligetramorally.selecTramo == 21) nivel.text = "Finland SS3. Porovesi 7.2km";
			if (eligetramorally.selecTramo == 22) nivel.text = "Finland SS4. Islami 6.1km";
			if (eligetramorally.selecTramo == 23) nivel.text = "Finland SS5. Vierema 5.2km";
			if (eligetramorally.selecTramo == 24) nivel.text = "Finland SS6. Vuolijoki 6.8km";
			
			if (eligetramorally.selecTramo == 25) nivel.text = "Great Britain SS1. Condover 7.2km";
			if (eligetramorally.selecTramo == 26) nivel.text = "Great Britain SS2. Monmouth 7.1km";
			if (eligetramorally.selecTramo == 27) nivel.text = "Great Britain SS3. Leek 5.8km";
			if (eligetramorally.selecTramo == 28) nivel.text = "Great Britain SS4. Ripley 4.5km";
			if (eligetramorally.selecTramo == 29) nivel.text = "Great Britain SS5. Belper 5.5km";
			if (eligetramorally.selecTramo == 30) nivel.text = "Great Britain SS6. Newport 6.7km";
			
			}		
	
	
		
	
		// With ads off (publioff 1) loading starts at once; with any other value Miraranuncios
		// decides whether to show the panel first.
		if (publioff == 1)
		
		StartCoroutine (TiempoLoading ());
		
		else
		Miraranuncios ();

	}
	


	/// <summary>
	/// Once novideos has reached 2, hides the loading indicator, shows the panel and arms noactivo,
	/// which defers the actual load to Update; below 2 it loads directly.
	/// </summary>
	public void Miraranuncios ()
	{
		
		
		if (novideos >= 2) {
			
			loadings.SetActive (false);
			or.text = "< >";
			panel.SetActive (true);
			
			noactivo = true;
		} else
			
		StartCoroutine (TiempoLoading ());
		

    }




   
    /// <summary>
    /// Polls every frame. The load starts only when panel and panel3 are both inactive and noactivo
    /// was armed, and clearing noactivo stops the coroutine from starting again on later frames.
    /// </summary>
    void Update()
    {
		
	
		if (panel.activeSelf == false && noactivo && panel3.activeSelf == false) 
		{
			StartCoroutine(TiempoLoading());
			noactivo = false;
		}
     

	}


    
	
	
	
	/// <summary>
	/// Shows the loading indicator, hides both panels, waits, then loads a scene chosen by mode and
	/// index. The wait is 5.5 s when publioff is 0, 2 s when it is 1, and there is no wait for any
	/// other value. Each block uses separate ifs with mutually exclusive conditions, so at most one
	/// LoadLevel runs per mode.
	/// </summary>
	public IEnumerator TiempoLoading()
    {
	

		loadings.SetActive (true);
		panel.SetActive (false);
		panel2.SetActive (false);

				if(publioff==0)
                
				yield return new WaitForSeconds(5.5f);
                
				else if(publioff==1)
                
				yield return new WaitForSeconds(2f);


		
            // Mode 4 clears the label and loads the Multiplay scene without using any stage index.
            if (choques.campeonato == 4)
            {
				nivel.text = string.Empty;
				Application.LoadLevel ("Multiplay");
            }
			
			if (choques.campeonato == 1)
			{
			// Scene names are a country prefix plus the stage number: T for the USA stages, then
			// JT, AT, FT and GT. Index 30 loads FINALPREMIO, which matches the closing label set
			// in Start.
			if (faseCamp2 == 0) Application.LoadLevel ("T1");
			if (faseCamp2 == 1) Application.LoadLevel ("T2");
			if (faseCamp2 == 2) Application.LoadLevel ("T3");
			if (faseCamp2 == 3) Application.LoadLevel ("T4");
			if (faseCamp2 == 4) Application.LoadLevel ("T5");
			if (faseCamp2 == 5) Application.LoadLevel ("T6");
			
			if (faseCamp2 == 6) Application.LoadLevel ("JT1");
			if (faseCamp2 == 7) Application.LoadLevel ("JT2");
			if (faseCamp2 == 8) Application.LoadLevel ("JT3");
			if (faseCamp2 == 9) Application.LoadLevel ("JT4");
			if (faseCamp2 == 10) Application.LoadLevel ("JT5");
			if (faseCamp2 == 11) Application.LoadLevel ("JT6");
			
			if (faseCamp2 == 12) Application.LoadLevel ("AT1");
			if (faseCamp2 == 13) Application.LoadLevel ("AT2");
			if (faseCamp2 == 14) Application.LoadLevel ("AT3");
			if (faseCamp2 == 15) Application.LoadLevel ("AT4");
			if (faseCamp2 == 16) Application.LoadLevel ("AT5");
			if (faseCamp2 == 17) Application.LoadLevel ("AT6");
			
			if (faseCamp2 == 18) Application.LoadLevel ("FT1");
			if (faseCamp2 == 19) Application.LoadLevel ("FT2");
			if (faseCamp2 == 20) Application.LoadLevel ("FT3");
			if (faseCamp2 == 21) Application.LoadLevel ("FT4");
			if (faseCamp2 == 22) Application.LoadLevel ("FT5");
			if (faseCamp2 == 23) Application.LoadLevel ("FT6");
			
			if (faseCamp2 == 24) Application.LoadLevel ("GT1");
			if (faseCamp2 == 25) Application.LoadLevel ("GT2");
			if (faseCamp2 == 26) Application.LoadLevel ("GT3");
			if (faseCamp2 == 27) Application.LoadLevel ("GT4");
			if (faseCamp2 == 28) Application.LoadLevel ("GT5");
			if (faseCamp2 == 29) Application.LoadLevel ("GT6");
			if (faseCamp2 == 30) Application.LoadLevel ("FINALPREMIO");

			}
			
			
		
		
			if (choques.campeonato == 2)
			{
				// Applies the global audio pause again before loading in mode 2.
				AudioListener.pause =true;
				if (Finaltramo.faserally== 0) Application.LoadLevel ("T1");
				if (Finaltramo.faserally == 1) Application.LoadLevel ("T2");
				if (Finaltramo.faserally== 2) Application.LoadLevel ("T3");
				if (Finaltramo.faserally== 3) Application.LoadLevel ("T4");
				if (Finaltramo.faserally== 4) Application.LoadLevel ("T5");
				if (Finaltramo.faserally== 5) Application.LoadLevel ("T6");
				
				if (Finaltramo.faserally== 6) Application.LoadLevel ("JT1");
				if (Finaltramo.faserally== 7) Application.LoadLevel ("JT2");
				if (Finaltramo.faserally== 8) Application.LoadLevel ("JT3");
				if (Finaltramo.faserally== 9) Application.LoadLevel ("JT4");
				if (Finaltramo.faserally== 10) Application.LoadLevel ("JT5");
				if (Finaltramo.faserally== 11) Application.LoadLevel ("JT6");
				
				if (Finaltramo.faserally== 12) Application.LoadLevel ("AT1");
				if (Finaltramo.faserally== 13) Application.LoadLevel ("AT2");
				if (Finaltramo.faserally== 14) Application.LoadLevel ("AT3");
				if (Finaltramo.faserally== 15) Application.LoadLevel ("AT4");
				if (Finaltramo.faserally== 16) Application.LoadLevel ("AT5");
				if (Finaltramo.faserally== 17) Application.LoadLevel ("AT6");
				
				if (Finaltramo.faserally== 18) Application.LoadLevel ("FT1");
				if (Finaltramo.faserally== 19) Application.LoadLevel ("FT2");
				if (Finaltramo.faserally== 20) Application.LoadLevel ("FT3");
				if (Finaltramo.faserally== 21) Application.LoadLevel ("FT4");
				if (Finaltramo.faserally== 22) Application.LoadLevel ("FT5");
				if (Finaltramo.faserally== 23) Application.LoadLevel ("FT6");
				
				if (Finaltramo.faserally== 24) Application.LoadLevel ("GT1");
				if (Finaltramo.faserally== 25) Application.LoadLevel ("GT2");
				if (Finaltramo.faserally== 26) Application.LoadLevel ("GT3");
				if (Finaltramo.faserally== 27) Application.LoadLevel ("GT4");
				if (Finaltramo.faserally== 28) Application.LoadLevel ("GT5");
				if (Finaltramo.faserally== 29) Application.LoadLevel ("GT6");

			}
		
			if (choques.campeonato == 0)
			{
			// The same scene table shifted by one for the 1-based selecTramo: 1 loads T1 and 30
			// loads GT6.
			if (eligetramorally.selecTramo== 1) Application.LoadLevel ("T1");
			if (eligetramorally.selecTramo== 2) Application.LoadLevel ("T2");
			if (eligetramorally.selecTramo== 3) Application.LoadLevel ("T3");
			if (eligetramorally.selecTramo== 4) Application.LoadLevel ("T4");
			if (eligetramorally.selecTramo== 5) Application.LoadLevel ("T5");
			if (eligetramorally.selecTramo== 6) Application.LoadLevel ("T6");
			
			if (eligetramorally.selecTramo== 7) Application.LoadLevel ("JT1");
			if (eligetramorally.selecTramo== 8) Application.LoadLevel ("JT2");
			if (eligetramorally.selecTramo== 9) Application.LoadLevel ("JT3");
			if (eligetramorally.selecTramo== 10) Application.LoadLevel ("JT4");
			if (eligetramorally.selecTramo== 11) Application.LoadLevel ("JT5");
			if (eligetramorally.selecTramo== 12) Application.LoadLevel ("JT6");
			
			if (eligetramorally.selecTramo== 13) Application.LoadLevel ("AT1");
			if (eligetramorally.selecTramo== 14) Application.LoadLevel ("AT2");
			if (eligetramorally.selecTramo== 15) Application.LoadLevel ("AT3");
			if (eligetramorally.selecTramo== 16) Application.LoadLevel ("AT4");
			if (eligetramorally.selecTramo== 17) Application.LoadLevel ("AT5");
			if (eligetramorally.selecTramo== 18) Application.LoadLevel ("AT6");
			
			if (eligetramorally.selecTramo== 19) Application.LoadLevel ("FT1");
			if (eligetramorally.selecTramo== 20) Application.LoadLevel ("FT2");
			if (eligetramorally.selecTramo== 21) Application.LoadLevel ("FT3");
			if (eligetramorally.selecTramo== 22) Application.LoadLevel ("FT4");
			if (eligetramorally.selecTramo== 23) Application.LoadLevel ("FT5");
			if (eligetramorally.selecTramo== 24) Application.LoadLevel ("FT6");
			
			if (eligetramorally.selecTramo== 25) Application.LoadLevel ("GT1");
			if (eligetramorally.selecTramo== 26) Application.LoadLevel ("GT2");
			if (eligetramorally.selecTramo== 27) Application.LoadLevel ("GT3");
			if (eligetramorally.selecTramo== 28) Application.LoadLevel ("GT4");
			if (eligetramorally.selecTramo== 29) Application.LoadLevel ("GT5");
			if (eligetramorally.selecTramo== 30) Application.LoadLevel ("GT6");
			
			}	
			
			

    }
	
}
