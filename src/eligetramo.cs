/*
 * Handles choosing one of six stages from a row of objects t1 to t6 that slides 20 units per step,
 * while selecTramo tracks the index from 0 to 5. Update does nothing until
 * SELERALLY.seleccionTramo is true. Then it hides the arrows when t6 or t1 sits exactly at x = 0,
 * and once Siguiente3 has set boton3 it copies the indexed stage into tramo. Buscar fills t1 to t6
 * from scene objects named ss1 to ss6, so those fields need filling before Update or the move
 * methods use them.
 */
using UnityEngine;

using UnityScript.Lang;



[System.Serializable]

public class eligetramo : MonoBehaviour
{
    public GameObject t1;

    public GameObject t2;

    public GameObject t3;

    public GameObject t4;

    public GameObject t5;

    public GameObject t6;

    public GameObject ss1;

    public GameObject ss2;

    public GameObject ss3;

    public GameObject ss4;

    public GameObject ss5;

    public GameObject ss6;

    /// <summary>
    /// Instance field, reset to 0 in Start; it is not a static shared with other scripts.
    /// </summary>
    public int selecTramo = 0;

    public bool boton3 = false;

    public GameObject menuSRally;

    public GameObject menuScoche;

    public GameObject botonD;

    public GameObject botonI;

    public GameObject tramo;

    public GameObject menuUsa;

    public GameObject menuJapon;

    public GameObject menuAustralia;

    public GameObject menuFinlandia;

    public GameObject menugB;

    #region Methods
    public virtual void Start()
    {
        selecTramo = 0;
        boton3 = false;
        // tramo starts as the ss1 field and is replaced with a t object only after boton3 is set.
        tramo = ss1;
    }


    public virtual void Buscar()
    {
        // GameObject.Find matches by name and returns only active objects, so a stage that is
        // inactive or missing leaves its field null.
        t1 = GameObject.Find("ss1");
        t2 = GameObject.Find("ss2");
        t3 = GameObject.Find("ss3");
        t4 = GameObject.Find("ss4");
        t5 = GameObject.Find("ss5");
        t6 = GameObject.Find("ss6");
        Debug.Log("kiee");
    }


    public virtual void Update()
    {
        if (SELERALLY.seleccionTramo == true)
        {
            // Exact float comparison: an arrow hides only when t6 or t1 reaches x = 0 exactly
            // through the 20-unit steps.
            if (t6.transform.position.x == 0)
            {
                botonI.SetActive(false);
            }

            else
            {
                botonI.SetActive(true);
            }

            if (t1.transform.position.x == 0)
            {
                botonD.SetActive(false);
            }

            else
            {
                botonD.SetActive(true);
            }

            // Index 0 maps to t1, and so on up to index 5 mapping to t6; other indices leave tramo
            // unchanged.
            if (selecTramo == 0 && this.boton3)
            {
                tramo = t1;
            }

            if (selecTramo == 1 && this.boton3)
            {
                tramo = t2;
            }

            if (selecTramo == 2 && this.boton3)
            {
                tramo = t3;
            }

            if (selecTramo == 3 && this.boton3)
            {
                tramo = t4;
            }

            if (selecTramo == 4 && this.boton3)
            {
                tramo = t5;
            }

            if (selecTramo == 5 && this.boton3)
            {
                tramo = t6;
            }
        }
    }


    /// <summary>
    /// Moves all six stages 20 units right and lowers selecTramo by one; MoverI does the reverse.
    /// For example, two MoverI calls from the start give index 2 with every stage 40 units further
    /// left.
    /// </summary>
    public virtual void MoverD()
    {
        Vector3 posT1 = this.t1.transform.position;
        posT1.x = this.t1.transform.position.x + 20;
        this.t1.transform.position = posT1;
        Vector3 posT2 = this.t2.transform.position;
        posT2.x = this.t2.transform.position.x + 20;
        this.t2.transform.position = posT2;
        Vector3 posT3 = this.t3.transform.position;
        posT3.x = this.t3.transform.position.x + 20;
        this.t3.transform.position = posT3;
        Vector3 posT4 = this.t4.transform.position;
        posT4.x = this.t4.transform.position.x + 20;
        this.t4.transform.position = posT4;
        Vector3 posT5 = this.t5.transform.position;
        posT5.x = this.t5.transform.position.x + 20;
        this.t5.transform.position = posT5;
        Vector3 posT6 = this.t6.transform.position;
        posT6.x = this.t6.transform.position.x + 20;
        this.t6.transform.position = posT6;
        selecTramo--;
    }


    public virtual void MoverI()
    {
        Vector3 posT1 = this.t1.transform.position;
        posT1.x = this.t1.transform.position.x - 20;
        this.t1.transform.position = posT1;
        Vector3 posT2 = this.t2.transform.position;
        posT2.x = this.t2.transform.position.x - 20;
        this.t2.transform.position = posT2;
        Vector3 posT3 = this.t3.transform.position;
        posT3.x = this.t3.transform.position.x - 20;
        this.t3.transform.position = posT3;
        Vector3 posT4 = this.t4.transform.position;
        posT4.x = this.t4.transform.position.x - 20;
        this.t4.transform.position = posT4;
        Vector3 posT5 = this.t5.transform.position;
        posT5.x = this.t5.transform.position.x - 20;
        this.t5.transform.position = posT5;
        Vector3 posT6 = this.t6.transform.position;
        posT6.x = this.t6.transform.position.x - 20;
        this.t6.transform.position = posT6;
        selecTramo++;
    }


    /// <summary>
    /// Only sets boton3; from then on, Update keeps tramo matched to the index while seleccionTramo
    /// is true.
    /// </summary>
    public virtual void Siguiente3()
    {
        boton3 = true;
    }


    public virtual void Volver2()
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
