/*
 * Lets the player pick one of five rallies from a row that slides 20 units per step, while the
 * static selecRally tracks the index from 0 (usa) to 4 (gb). Update turns the index into x
 * offsets: ss0 = 400 - 120 * index. Once boton5 is set, the static ss1 takes the same value and
 * ss6 sits 100 lower. Siguiente2 proceeds only while candado is inactive. In championship mode 0
 * it opens the stage menu and places tramos2 at ss0; otherwise it starts the rally at stage offset
 * 6 * index and loads the "loading" scene.
 */
using UnityEngine;

using UnityScript.Lang;



[System.Serializable]

public class eligerally : MonoBehaviour
{
    public GameObject usa;

    public GameObject japon;

    public GameObject australia;

    public GameObject finlandia;

    public GameObject gb;

    public GameObject candado;

    /// <summary>
    /// Static, so it survives scene loads; Start resets it to 0.
    /// </summary>
    [System.NonSerialized]

    public static int selecRally = 0;

    public bool boton5 = false;

    public GameObject menuSRally;

    public GameObject menuScoche;

    public GameObject menutramorally;

    public GameObject botonD;

    public GameObject botonI;

    /// <summary>
    /// Static x offset published once boton5 is set; it equals ss0 for the same index.
    /// </summary>
    [System.NonSerialized]

    public static int ss1 = 0;

    [System.NonSerialized]

    public static int ss6 = 0;

    /// <summary>
    /// Instance x offset for tramos2, recomputed every frame from selecRally.
    /// </summary>
    public int ss0 = 0;

    public GameObject tramos2;

    #region Methods
    public virtual void Start()
    {
        selecRally = 0;
    }


    public virtual void Update()
    {
        // Exact float comparison: an arrow hides only when gb or usa lands on x = 0 exactly
        // through the 20-unit steps.
        if (gb.transform.position.x == 0)
        {
            botonI.SetActive(false);
        }

        else
        {
            botonI.SetActive(true);
        }

        if (usa.transform.position.x == 0)
        {
            botonD.SetActive(false);
        }

        else
        {
            botonD.SetActive(true);
        }

        // Example: index 2 gives 400 - 240 = 160. An index outside 0 to 4 leaves ss0 at its last
        // value.
        if (selecRally == 0)
        {
            ss0 = 400;
        }

        if (selecRally == 1)
        {
            ss0 = 280;
        }

        if (selecRally == 2)
        {
            ss0 = 160;
        }

        if (selecRally == 3)
        {
            ss0 = 40;
        }

        if (selecRally == 4)
        {
            ss0 = -80;
        }

        // In every branch, ss6 is 100 below ss1; for example, index 3 gives 40 and -60.
        if (selecRally == 0 && this.boton5)
        {
            ss1 = 400;
            ss6 = 300;
        }

        if (selecRally == 1 && this.boton5)
        {
            ss1 = 280;
            ss6 = 180;
        }

        if (selecRally == 2 && this.boton5)
        {
            ss1 = 160;
            ss6 = 60;
        }

        if (selecRally == 3 && this.boton5)
        {
            ss1 = 40;
            ss6 = -60;
        }

        if (selecRally == 4 && this.boton5)
        {
            ss1 = -80;
            ss6 = -180;
        }
    }


    /// <summary>
    /// Moves all five rallies 20 units right and lowers selecRally by one; MoverI does the reverse.
    /// There is no bounds check here; Update hides the arrow at each end.
    /// </summary>
    public virtual void MoverD()
    {
        Vector3 posUsa = this.usa.transform.position;
        posUsa.x = this.usa.transform.position.x + 20;
        this.usa.transform.position = posUsa;
        Vector3 posJapon = this.japon.transform.position;
        posJapon.x = this.japon.transform.position.x + 20;
        this.japon.transform.position = posJapon;
        Vector3 posAustralia = this.australia.transform.position;
        posAustralia.x = this.australia.transform.position.x + 20;
        this.australia.transform.position = posAustralia;
        Vector3 posFinlandia = this.finlandia.transform.position;
        posFinlandia.x = this.finlandia.transform.position.x + 20;
        this.finlandia.transform.position = posFinlandia;
        Vector3 posGb = this.gb.transform.position;
        posGb.x = this.gb.transform.position.x + 20;
        this.gb.transform.position = posGb;
        selecRally--;
    }


    public virtual void MoverI()
    {
        Vector3 posUsa = this.usa.transform.position;
        posUsa.x = this.usa.transform.position.x - 20;
        this.usa.transform.position = posUsa;
        Vector3 posJapon = this.japon.transform.position;
        posJapon.x = this.japon.transform.position.x - 20;
        this.japon.transform.position = posJapon;
        Vector3 posAustralia = this.australia.transform.position;
        posAustralia.x = this.australia.transform.position.x - 20;
        this.australia.transform.position = posAustralia;
        Vector3 posFinlandia = this.finlandia.transform.position;
        posFinlandia.x = this.finlandia.transform.position.x - 20;
        this.finlandia.transform.position = posFinlandia;
        Vector3 posGb = this.gb.transform.position;
        posGb.x = this.gb.transform.position.x - 20;
        this.gb.transform.position = posGb;
        selecRally++;
    }


    public virtual void Siguiente2()
    {
        // Nothing happens while candado is active.
        if (!candado.activeSelf)
        {
            if (choques.campeonato == 0)
            {
                Siguiente4();
            }

            else
            {
                Siguiente3();
            }
        }
    }


    public virtual void Siguiente4()
    {
        // tramos2 is placed at the ss0 computed in the last Update, so it matches the index shown
        // on screen.
        boton5 = true;
        menuSRally.SetActive(false);
        menutramorally.SetActive(true);
        Vector3 posTramos = tramos2.transform.position;
        posTramos.x = ss0;
        tramos2.transform.position = posTramos;

        // Adds 6 per rally to eligetramorally.selecTramo, so rally 3 adds 18. It adds rather than
        // assigns, so the result depends on the value held before the call.
        if (selecRally == 0)
        {
            eligetramorally.selecTramo += 0;
        }

        if (selecRally == 1)
        {
            eligetramorally.selecTramo += 6;
        }

        if (selecRally == 2)
        {
            eligetramorally.selecTramo += 12;
        }

        if (selecRally == 3)
        {
            eligetramorally.selecTramo += 18;
        }

        if (selecRally == 4)
        {
            eligetramorally.selecTramo += 24;
        }
    }


    /// <summary>
    /// Sets championship mode 2, pauses all audio through AudioListener.pause, marks the first
    /// stage and sets Finaltramo.faserally to 6 * index before loading; for example, rally 4 starts
    /// at 24. An index outside 0 to 4 sets the mode but loads nothing.
    /// </summary>
    public virtual void Siguiente3()
    {
        choques.campeonato = 2;

        if (selecRally == 0)
        {
            AudioListener.pause = true;
            piezas.primertramo = true;
            Finaltramo.faserally = 0;
            Application.LoadLevel("loading");
        }

        if (selecRally == 1)
        {
            AudioListener.pause = true;
            piezas.primertramo = true;
            Finaltramo.faserally = 6;
            Application.LoadLevel("loading");
        }

        if (selecRally == 2)
        {
            AudioListener.pause = true;
            piezas.primertramo = true;
            Finaltramo.faserally = 12;
            Application.LoadLevel("loading");
        }

        if (selecRally == 3)
        {
            AudioListener.pause = true;
            piezas.primertramo = true;
            Finaltramo.faserally = 18;
            Application.LoadLevel("loading");
        }

        if (selecRally == 4)
        {
            AudioListener.pause = true;
            piezas.primertramo = true;
            Finaltramo.faserally = 24;
            Application.LoadLevel("loading");
        }
    }


    public virtual void Volver()
    {
        // Leaves for the "m1" scene.
        Application.LoadLevel("m1");
    }


    public virtual void Volver1()
    {
        // Returns to the car menu by swapping which menu object is active.
        menuScoche.SetActive(true);
        menuSRally.SetActive(false);
    }


    public virtual void Main()
    {
    }


    #endregion
}
