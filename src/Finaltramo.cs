/*
 * Runs the end of a stage. A trigger at the finish line stops the player's car, records its time,
 * hides the on-screen clocks and opens a results panel, while an opponent crossing only bumps a
 * counter. Start reads choques.campeonato to decide whether the run counts as multiplayer, and it
 * resets the panels. The public methods move from panel to panel: SeguiraRally or
 * Seguiracampeonato lead to Seguirarecord, and Seguiraescena banks the coins, saves championship
 * progress and loads the next scene. State passes between scenes through static fields and
 * PlayerPrefs keys such as "monedas", "FaseCamp" and "nombretramo".
 */
using UnityEngine;


[System.Serializable]
public class Finaltramo : MonoBehaviour
{
    /// <summary>
    /// Running coin total. Seguiraescena reads it from the PlayerPrefs key "monedas", adds this
    /// stage's rewards and writes it back.
    /// </summary>
    public static int monedas;
    /// <summary>
    /// Base coin reward for finishing a stage. Start resets it to 100, and Seguiraescena adds it to
    /// the saved total.
    /// </summary>
    public static int recompensa;
    /// <summary>
    /// Championship stage number from 1 to 30, stored under "FaseCamp". It is written only when
    /// choques.campeonato is 1.
    /// </summary>
    public int faseCamp;
    /// <summary>
    /// Same stage numbering as faseCamp, but set only when choques.campeonato is 2. It is not saved
    /// to PlayerPrefs here, so it survives a scene change only because it is static.
    /// </summary>
    public static int faserally;
    /// <summary>
    /// Group number from 1 to 5, set when the sixth stage of a group ends and saved under
    /// "nombretramo".
    /// </summary>
    public static int nombre;
    /// <summary>
    /// Seven clock objects, shown in Start and hidden together once the player's car crosses the
    /// line.
    /// </summary>
    public GameObject relojes;
    public GameObject relojes1;
    public GameObject relojes2;
    public GameObject relojes3;
    public GameObject relojes4;
    public GameObject relojes5;
    public GameObject relojes6;
    /// <summary>
    /// Panel shown first after a single-player finish. The three panels below follow it in the
    /// order the Seguira methods choose, and Start hides all four.
    /// </summary>
    public GameObject tabla;
    public GameObject tablaRally;
    public GameObject tablacampeonato;
    public GameObject tablarecord;
    /// <summary>
    /// Copy of tiempo.centesimas2 taken at the moment of crossing, also saved as "temposubir".
    /// </summary>
    public static int centesimastotal;
    public int minutosF;
    public int segundosF;
    public int centesimasF;
    /// <summary>
    /// True for any choques.campeonato value other than 0, 1 or 2. OnTriggerEnter uses it to choose
    /// between the local results panel and the "multicambas" prefab.
    /// </summary>
    public static bool multiplayer;

    // Use this for initialization
    void Start()
    {
        // Campeonato values 0, 1 and 2 are the single-player modes, and every other value counts
        // as multiplayer. For example, 3 sets multiplayer to true.
        if (choques.campeonato == 0 || choques.campeonato == 1 || choques.campeonato == 2)
        {
            multiplayer = false;
        }
        else
        {
            multiplayer = true;
        }
        // Resets the base reward every time the scene starts, so Seguiraescena always adds 100
        // plus the per-race bonuses.
        recompensa = 100;
        // Hides all four result panels and shows the clocks, so a freshly loaded stage starts with
        // only the race display visible.
        tabla.SetActive(false);
        tablaRally.SetActive(false);
        tablacampeonato.SetActive(false);
        tablarecord.SetActive(false);
        relojes.SetActive(true);
        relojes1.SetActive(true);
        relojes2.SetActive(true);
        relojes3.SetActive(true);
        relojes4.SetActive(true);
        relojes5.SetActive(true);
        relojes6.SetActive(true);
    }
    /// <summary>
    /// Fires for each collider that enters the finish trigger. Only the "coche" and "oponente" tags
    /// have an effect, and any other tag is ignored.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "coche")
        {
            // Captures the race time before the car is stopped, then persists it so the next scene
            // can read it from "temposubir".
            centesimastotal = tiempo.centesimas2;
            PlayerPrefs.SetInt("temposubir", centesimastotal);
            relojes.SetActive(false);
            relojes1.SetActive(false);
            relojes2.SetActive(false);
            relojes3.SetActive(false);
            relojes4.SetActive(false);
            relojes5.SetActive(false);
            relojes6.SetActive(false);
            // These three flags hand control over to other scripts: the status bar is turned off,
            // the car is marked as finished, and an automatic brake value of 50 is applied.
            instanciarprefab.barraestado = false;
            controldecoche.fin = true;
            controldecoche.frenoautomatico = 50;
            // In single-player the first results panel appears at once. In multiplayer a prefab
            // loaded from Resources takes over the results, and none of this script's panels are
            // shown.
            if (!multiplayer)
            {
                tabla.SetActive(true);
            }
            else
            {
                Instantiate(Resources.Load("multicambas"));
            }
        }
        else if (collider.tag == "oponente")
        {
            // An opponent crossing the line only increments a shared counter. No time is recorded
            // and no panel changes.
            instanciarprefab.contnotas2++;
        }
    }
    /// <summary>
    /// Shows the rally panel in place of the first panel.
    /// </summary>
    public void SeguiraRally()
    {
        tabla.SetActive(false);
        tablaRally.SetActive(true);
        tablacampeonato.SetActive(false);
        // With campeonato 0, Seguirarecord runs straight away and hides tablaRally again, so the
        // record panel is what ends up visible.
        if (choques.campeonato == 0)
        {
            Seguirarecord();
        }
    }
    /// <summary>
    /// Opens the championship panel only when all three conditions hold. Otherwise it falls through
    /// to the record panel, so the panel sequence still ends at Seguirarecord.
    /// </summary>
    public void Seguiracampeonato()
    {
        // camppunts and pasararally are static flags on tiempototatrally. The championship panel
        // appears only in campeonato 1 with both flags set.
        if (tiempototatrally.camppunts && choques.campeonato == 1 && tiempototatrally.pasararally)
        {
            tabla.SetActive(false);
            tablaRally.SetActive(false);
            tablacampeonato.SetActive(true);
        }
        else
        {
            Seguirarecord();
        }
    }
    /// <summary>
    /// Final results step. It hides every other panel, shows the record panel and instantiates two
    /// prefabs from Resources.
    /// </summary>
    public void Seguirarecord()
    {
        // "Monedolas" and "GPSERV" are loaded by name from a Resources folder. Each call to this
        // method creates a new instance of both.
        Instantiate(Resources.Load("Monedolas"));
        tabla.SetActive(false);
        tablacampeonato.SetActive(false);
        tablaRally.SetActive(false);
        tablarecord.SetActive(true);
        Instantiate(Resources.Load("GPSERV"));
    }
    /// <summary>
    /// Banks the coins, saves championship data in campeonato 1, and then loads the next scene
    /// according to the current scene name.
    /// </summary>
    public void Seguiraescena()
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a first run starts the sum from
        // zero.
        monedas = PlayerPrefs.GetInt("monedas");
        // Adds the base reward to two bonuses read from other scripts. For example, with 500
        // stored, recompensa 100, and bonuses of 30 and 20, the saved total becomes 650. The sum
        // is added again on every call.
        monedas = monedas + recompensa + ordenarposicionesfinal.MonedasParaPlayer + recordstramos.MonedasParaPlayer2;
        PlayerPrefs.SetInt("monedas", monedas);
        // In championship mode the part levels and the four failure counters are saved, so they
        // carry over into the next stage's scene.
        if (choques.campeonato == 1)
        {              
            PlayerPrefs.SetInt("Ales", piezas.ale);
            PlayerPrefs.SetInt("DDs", piezas.dD);
            PlayerPrefs.SetInt("Caps", piezas.cap);
            PlayerPrefs.SetInt("DTs", piezas.dT);
            PlayerPrefs.SetInt("FalloM", controldecoche.falloM);
            PlayerPrefs.SetInt("FalloR", controldecoche.falloR);
            PlayerPrefs.SetInt("FalloE", controldecoche.falloE);
            PlayerPrefs.SetInt("FalloA", controldecoche.falloA);
        }       
        // Scenes come in five groups of six: T, JT, AT, FT and GT. For stage s of group g, counted
        // from 0, the stage number is 6·g + s. Stages 1, 3 and 5 load "loading", stages 2 and 4
        // load "reparaciones", and stage 6 loads "podiunusa". A scene name outside these thirty
        // changes no scene, and only the coins and campeonato-1 data are saved.
        if (Application.loadedLevelName == "T1")
        {
            // Campeonato 0 always returns to "m2", whatever the stage, and no progress number is
            // written.
            if (choques.campeonato == 0)
            {
                Application.LoadLevel("m2");
            }
            else
            {
                // For campeonato 1 or 2 the progress counter is set before the load. For any other
                // campeonato value this branch still loads the next scene but sets neither
                // counter.
                if (choques.campeonato == 1)
                {
                    faseCamp = 1;
                    PlayerPrefs.SetInt("FaseCamp", faseCamp);
                }
                // Rally progress lives only in the static field, unlike faseCamp, which is also
                // persisted.
                if (choques.campeonato == 2)
                {
                    faserally = 1;
                }
                // Odd stages within a group (T1, T3, T5 and so on) continue to "loading".
                Application.LoadLevel("loading");
            }
        }
         // Second stage of a group: the number is 2, and the next scene is "reparaciones", the
         // same as for stage 4.
         if (Application.loadedLevelName == "T2")
        {
            if (choques.campeonato == 0)
            {
                Application.LoadLevel("m2");
            }
            else
            {
                if (choques.campeonato == 1)
                {
                    faseCamp = 2;
                    PlayerPrefs.SetInt("FaseCamp", faseCamp);
                }
                if (choques.campeonato == 2)
                {
                    faserally = 2;
                }
                // Even stages 2 and 4 of every group go to "reparaciones" instead of "loading".
                Application.LoadLevel("reparaciones");
            }
        }
         if (Application.loadedLevelName == "T3")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 3;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 3;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "T4")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 4;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 4;
                 }
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "T5")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 5;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 5;
                 }
                 Application.LoadLevel("loading");
             }
         }
         // Sixth and last stage of the T group. The next scene depends on the mode, as in the
         // other stages.
         if (Application.loadedLevelName == "T6")
         {
             // nombre is set and saved before the campeonato check, so it is stored in every mode,
             // including campeonato 0.
             nombre = 1;
             PlayerPrefs.SetInt("nombretramo", nombre);
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 6;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 // The last stage of a group ends at "podiunusa". faserally is not set here, so
                 // campeonato 2 keeps the value from stage 5 of this group.
                 Application.LoadLevel("podiunusa");
             }
         }
         // Start of the JT group. Its stages are numbered 7 to 12, which is 6·1 plus the stage
         // index.
         if (Application.loadedLevelName == "JT1")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     // Example: JT1 gives 6·1 + 1 = 7.
                     faseCamp = 7;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 7;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "JT2")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 8;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 8;
                 }
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "JT3")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 9;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 9;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "JT4")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 10;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 10;
                 }
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "JT5")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 11;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 11;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "JT6")
         {
             // Group index 2 in "nombretramo" marks the end of the JT group, and it is saved in
             // every mode, as it is for T6.
             nombre = 2;
             PlayerPrefs.SetInt("nombretramo", nombre);
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 12;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 // JT6 ends at "podiunusa", and faserally is not set here either.
                 Application.LoadLevel("podiunusa");
             }
         }
         // Start of the AT group. Its stages are numbered 13 to 18.
         if (Application.loadedLevelName == "AT1")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     // Example: AT1 gives 6·2 + 1 = 13.
                     faseCamp = 13;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 13;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "AT2")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 14;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 14;
                 }
                 // AT2 is an even stage and goes to "reparaciones" like T2.
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "AT3")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 15;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 15;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "AT4")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 16;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 16;
                 }
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "AT5")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 17;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 17;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "AT6")
         {
             // Group 3 in "nombretramo" marks the end of the AT group.
             nombre = 3;
             PlayerPrefs.SetInt("nombretramo", nombre);
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 18;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 Application.LoadLevel("podiunusa");
             }
         }
         // Start of the FT group. Its stages are numbered 19 to 24.
         if (Application.loadedLevelName == "FT1")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     // Example: FT1 gives 6·3 + 1 = 19.
                     faseCamp = 19;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 19;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "FT2")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 20;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 20;
                 }
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "FT3")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 21;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 21;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "FT4")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 22;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 22;
                 }
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "FT5")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 23;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 23;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "FT6")
         {
             // Group 4 in "nombretramo" marks the end of the FT group.
             nombre = 4;
             PlayerPrefs.SetInt("nombretramo", nombre);
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 24;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 Application.LoadLevel("podiunusa");
             }
         }
         // Start of the GT group, the last one. Its stages are numbered 25 to 30.
         if (Application.loadedLevelName == "GT1")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     // Example: GT1 gives 6·4 + 1 = 25.
                     faseCamp = 25;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 25;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "GT2")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 26;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 26;
                 }
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "GT3")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 27;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 27;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "GT4")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 28;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 28;
                 }
                 Application.LoadLevel("reparaciones");
             }
         }
         if (Application.loadedLevelName == "GT5")
         {
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     faseCamp = 29;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 if (choques.campeonato == 2)
                 {
                     faserally = 29;
                 }
                 Application.LoadLevel("loading");
             }
         }
         if (Application.loadedLevelName == "GT6")
         {
             // Group 5 is the highest value written to "nombretramo".
             nombre = 5;
             PlayerPrefs.SetInt("nombretramo", nombre);
             if (choques.campeonato == 0)
             {
                 Application.LoadLevel("m2");
             }
             else
             {
                 if (choques.campeonato == 1)
                 {
                     // 30 is the highest value faseCamp reaches, stored when the championship's
                     // last stage ends.
                     faseCamp = 30;
                     PlayerPrefs.SetInt("FaseCamp", faseCamp);
                 }
                 // After the last group's final stage, the championship also goes to "podiunusa",
                 // the same as the other groups' sixth stages.
                 Application.LoadLevel("podiunusa");
             }
         }      
    }
}
