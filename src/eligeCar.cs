/*
 * Drives a car-picking screen. A row of twelve car objects slides left or right by 20 units per
 * step, and the static selecCoche index follows it. Each frame, Update maps that index to a price
 * and an ownership value, which it hands to candados.cochecomprado. Once boton is set, Update also
 * puts the indexed car into coche. Coins, ownership values, the launch count and the reward flags
 * live in PlayerPrefs: Start loads them, and Comprar and the reward coroutines write them back.
 * Siguiente moves on only while the candado object is inactive, either loading another level or
 * switching to the rally menu.
 */
using System.Collections;

using Boo.Lang.Runtime;

using UnityEngine;

using UnityEngine.UI;

using UnityScript.Lang;



[System.Serializable]

public class eligeCar : MonoBehaviour
{
    public Text megusta;

    public Button megusta2;

    public Button megusta22;

    /// <summary>
    /// Becomes 1 once the reward in Adioslike has been granted. It is stored under "Siface", and
    /// Update uses it to hide megusta and megusta2 on every frame.
    /// </summary>
    public int siface = 0;

    /// <summary>
    /// Becomes 1 once the reward in Adioslike2 has been granted. It is stored under "Siface2",
    /// hides megusta22 in Update and keeps rate hidden from Start.
    /// </summary>
    public int siface2 = 0;

    /// <summary>
    /// Records whether Activarpanelmirar last opened panelmirar, so the next call closes it
    /// instead.
    /// </summary>
    public bool panelsi = false;

    public Text mirar;

    public Text comprar;

    public GameObject panelmirar;

    public GameObject panelmirar2;

    public GameObject panelmirar3;

    /// <summary>
    /// Coin balance mirrored from the "monedas" key and shown in creditos with a "$" prefix.
    /// </summary>
    public int monedas = 0;

    public GameObject bcompr;

    public Text bcompr2;

    /// <summary>
    /// Ownership value for car index 0, stored under "coche": 0 means not bought, and Comprar sets
    /// it to 1. Each cochecomprado N uses the key "cocheN" and is set to N + 1 when bought, so
    /// index 9 stores 10.
    /// </summary>
    public int ochecomprado = 0;

    public int cochecomprado1 = 0;

    public int cochecomprado2 = 0;

    public int cochecomprado3 = 0;

    public int cochecomprado4 = 0;

    public int cochecomprado5 = 0;

    public int cochecomprado6 = 0;

    public int cochecomprado7 = 0;

    public int cochecomprado8 = 0;

    public int cochecomprado9 = 0;

    public int cochecomprado10 = 0;

    public int cochecomprado11 = 0;

    /// <summary>
    /// Static, so every instance shares it; this class only reads it. While it is true, the price
    /// label and the buy button are hidden and Comprar does not buy.
    /// </summary>
    [System.NonSerialized]

    public static bool borrarprecio = false;

    public Text costodelcoche;

    public Text creditos;

    /// <summary>
    /// Price of the car at the current index. Update reassigns it every frame for indices 1 to 11.
    /// </summary>
    public int precio = 0;

    public int campeonatosi = 0;

    public GameObject polo;

    public GameObject citroen;

    public GameObject fordF;

    public GameObject mini;

    public GameObject subaru06;

    public GameObject evo6;

    public GameObject ford2;

    public GameObject sunbaru00;

    public GameObject evo9;

    public GameObject delta;

    public GameObject peugeot205;

    public GameObject audis1;

    /// <summary>
    /// Index of the centred car, 0 to 11. It is static and keeps its value across scene loads,
    /// which is why Start resets it.
    /// </summary>
    [System.NonSerialized]

    public static int selecCoche = 0;

    /// <summary>
    /// Set by Siguiente; until then Update leaves coche as it is.
    /// </summary>
    public bool boton = false;

    public GameObject menuScoche;

    public GameObject menuSRally;

    public GameObject botonD;

    public GameObject botonI;

    public GameObject coche;

    /// <summary>
    /// Language value read from "Idioma": 0 selects English texts, 1 Spanish, and any other value
    /// leaves the texts as they are in the scene.
    /// </summary>
    public int traduc2 = 0;

    /// <summary>
    /// Only read in Activarpanelmirar2, where 1 hides panelmirar2.
    /// </summary>
    public int publioff2 = 0;

    public GameObject panecomprar;

    public Text comprartexto;

    public Text nopuedesconti;

    public GameObject candado;

    public GameObject rate;

    public int vecesjugado = 0;

    #region Methods
    public virtual void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first run stores 1 and each later
        // Start adds one.
        vecesjugado = PlayerPrefs.GetInt("Veces");
        vecesjugado++;
        PlayerPrefs.SetInt("Veces", vecesjugado);
       
        panelmirar3.SetActive(false);
        panecomprar.SetActive(false);
        panelmirar.SetActive(false);
        // Missing keys read as 0, so a fresh install starts with no coins, no car bought and no
        // reward claimed.
        monedas = PlayerPrefs.GetInt("monedas");
        siface = PlayerPrefs.GetInt("Siface");
        siface2 = PlayerPrefs.GetInt("Siface2");
        ochecomprado = PlayerPrefs.GetInt("coche");
        cochecomprado1 = PlayerPrefs.GetInt("coche1");
        cochecomprado2 = PlayerPrefs.GetInt("coche2");
        cochecomprado3 = PlayerPrefs.GetInt("coche3");
        cochecomprado4 = PlayerPrefs.GetInt("coche4");
        cochecomprado5 = PlayerPrefs.GetInt("coche5");
        cochecomprado6 = PlayerPrefs.GetInt("coche6");
        cochecomprado7 = PlayerPrefs.GetInt("coche7");
        cochecomprado8 = PlayerPrefs.GetInt("coche8");
        cochecomprado9 = PlayerPrefs.GetInt("coche9");
        cochecomprado10 = PlayerPrefs.GetInt("coche10");
        cochecomprado11 = PlayerPrefs.GetInt("coche11");

        // From the fifth Start onward the rating prompt appears until its reward is claimed. With
        // fewer runs and no claim, rate keeps its state from the scene.
        if (siface2 == 1)
        {
            rate.SetActive(false);
        }

        else if (siface2 == 0&&vecesjugado>=5)
        {
            rate.SetActive(true);
        }

        // Reset here because the static index would otherwise carry over from an earlier visit;
        // index 0 matches coche = delta.
        selecCoche = 0;
        boton = false;
        coche = delta;
        traduc2 = PlayerPrefs.GetInt("Idioma");

        if (traduc2 == 0)
        {
            bcompr2.text = "BUY";
            comprartexto.text = "INSUFFICIENT COINS,GETTING MORE?";
            nopuedesconti.text = "YOU MUST BUY THIS CAR TO CONTINUE";
        }

        else if (traduc2 == 1)
        {
            bcompr2.text = "COMPRAR";
            comprartexto.text = "MONEDAS INSUFICIENTES,¿CONSEGUIR MAS?";
            nopuedesconti.text = "TIENES QUE COMPRAR ESTE COCHE PARA CONTINUAR";
        }


    }


    public virtual void Desactivarpanelnoseguir()
    {
        panelmirar3.SetActive(false);
    }


    public virtual void Activarpanelmirar()
    {
        // Each call flips panelsi, so successive calls alternate between opening and closing
        // panelmirar.
        if (panelsi)
        {
            Quitarpanelmirar();
            panelsi = false;
        }

        else
        {
            if (!panelsi)
            {
                Activarpanelmirar2();
                panelsi = true;
            }
        }
    }


    public virtual void Activarpanelmirar2()
    {
        panelmirar.SetActive(true);

        if (publioff2 == 1)
        {
            panelmirar2.SetActive(false);
        }
    }


    public virtual void Quitarpanelmirar()
    {
        panelmirar.SetActive(false);
    }


    public virtual void Update()
    {
        // Checked every frame, so a reward granted by a coroutine hides its buttons on the next
        // frame without any further call.
        if (siface == 1)
        {
            megusta.enabled = false;
            megusta2.gameObject.SetActive(false);
        }

        if (siface2 == 1)
        {
            megusta22.gameObject.SetActive(false);
        }

        // The price label follows borrarprecio, and further down the buy button follows the label,
        // so both disappear together.
        if (!borrarprecio)
        {
            costodelcoche.enabled = true;
        }

        else if (borrarprecio)
        {
            costodelcoche.enabled = false;
        }

        // These labels are written before precio is chosen below. After the index changes, the
        // price text therefore shows the old price for one frame.
        this.creditos.text = RuntimeServices.op_Addition("$", monedas);
        costodelcoche.text = RuntimeServices.op_Addition("-$", precio);

        if (!costodelcoche.enabled)
        {
            bcompr.SetActive(false);
        }

        else if (costodelcoche.enabled)
        {
            bcompr.SetActive(true);
        }

        // Equal coins and price count as affordable and turn the label green.
        if (monedas >= precio)
        {
            costodelcoche.color = Color.green;
        }

        else
        {
            if (monedas <= precio)
            {
                costodelcoche.color = Color.red;
            }
        }

        // At most one index branch matches per frame. Each sets the price and copies that car's
        // stored ownership value into candados.cochecomprado; for example, index 4 gives 60000 and
        // cochecomprado4.
        if (selecCoche == 9)
        {
            precio = 89000;
            candados.cochecomprado = this.cochecomprado9;
        }

        if (selecCoche == 1)
        {
            precio = 85000;
            candados.cochecomprado = this.cochecomprado1;
        }

        if (selecCoche == 2)
        {
            precio = 82000;
            candados.cochecomprado = this.cochecomprado2;
        }

        if (selecCoche == 3)
        {
            precio = 83000;
            candados.cochecomprado = this.cochecomprado3;
        }

        if (selecCoche == 4)
        {
            precio = 60000;
            candados.cochecomprado = this.cochecomprado4;
        }

        if (selecCoche == 5)
        {
            precio = 55000;
            candados.cochecomprado = this.cochecomprado5;
        }

        if (selecCoche == 6)
        {
            precio = 65000;
            candados.cochecomprado = this.cochecomprado6;
        }

        if (selecCoche == 7)
        {
            precio = 50000;
            candados.cochecomprado = this.cochecomprado7;
        }

        if (selecCoche == 8)
        {
            precio = 52000;
            candados.cochecomprado = this.cochecomprado8;
        }

        // Index 0 has no price entry. The label is emptied, and precio keeps the value it last
        // held, which Comprar then compares against.
        if (selecCoche == 0)
        {
            costodelcoche.text = string.Empty;
            candados.cochecomprado = this.ochecomprado;
        }

        if (selecCoche == 10)
        {
            precio = 180000;
            candados.cochecomprado = this.cochecomprado10;
        }

        if (selecCoche == 11)
        {
            precio = 200000;
            candados.cochecomprado = this.cochecomprado11;
        }

        // The left button hides once audis1 reaches x <= 0, and the right button once delta reaches
        // x >= 0. These are the cars of the last and first index, so the layout has to put them at
        // the ends.
        if (!(this.audis1.transform.position.x > 0))
        {
            botonI.SetActive(false);
        }

        else
        {
            botonI.SetActive(true);
        }

        if (!(this.delta.transform.position.x < 0))
        {
            botonD.SetActive(false);
        }

        else
        {
            botonD.SetActive(true);
        }

        // coche follows the index only after Siguiente sets boton. The mapping is 0 delta, 1
        // citroen, 2 fordF, 3 mini, 4 subaru06, 5 evo6, 6 ford2, 7 sunbaru00, 8 evo9, 9 polo, 10
        // peugeot205, 11 audis1.
        if (selecCoche == 9 && this.boton)
        {
            coche = this.polo;
        }

        if (selecCoche == 1 && this.boton)
        {
            coche = this.citroen;
        }

        if (selecCoche == 2 && this.boton)
        {
            coche = this.fordF;
        }

        if (selecCoche == 3 && this.boton)
        {
            coche = this.mini;
        }

        if (selecCoche == 4 && this.boton)
        {
            coche = this.subaru06;
        }

        if (selecCoche == 5 && this.boton)
        {
            coche = this.evo6;
        }

        if (selecCoche == 6 && this.boton)
        {
            coche = this.ford2;
        }

        if (selecCoche == 7 && this.boton)
        {
            coche = this.sunbaru00;
        }

        if (selecCoche == 8 && this.boton)
        {
            coche = this.evo9;
        }

        if (selecCoche == 0 && this.boton)
        {
            coche = this.delta;
        }

        if (selecCoche == 10 && this.boton)
        {
            coche = this.peugeot205;
        }

        if (selecCoche == 11 && this.boton)
        {
            coche = this.audis1;
        }
    }


    /// <summary>
    /// Shifts every car 20 units right and lowers selecCoche by one; for example, from index 3 one
    /// call gives 2. The index stays in step with the row only because both move methods shift all
    /// twelve cars equally. Nothing here bounds the index: the ends are guarded only by Update
    /// hiding botonD and botonI.
    /// </summary>
    public virtual void MoverD()
    {
        Vector3 posPolo = this.polo.transform.position;
        posPolo.x = this.polo.transform.position.x + 20;
        this.polo.transform.position = posPolo;
        Vector3 posCitroen = this.citroen.transform.position;
        posCitroen.x = this.citroen.transform.position.x + 20;
        this.citroen.transform.position = posCitroen;
        Vector3 posFordF = this.fordF.transform.position;
        posFordF.x = this.fordF.transform.position.x + 20;
        this.fordF.transform.position = posFordF;
        Vector3 posMini = this.mini.transform.position;
        posMini.x = this.mini.transform.position.x + 20;
        this.mini.transform.position = posMini;
        Vector3 posSubaru06 = this.subaru06.transform.position;
        posSubaru06.x = this.subaru06.transform.position.x + 20;
        this.subaru06.transform.position = posSubaru06;
        Vector3 posEvo6 = this.evo6.transform.position;
        posEvo6.x = this.evo6.transform.position.x + 20;
        this.evo6.transform.position = posEvo6;
        Vector3 posFord2 = this.ford2.transform.position;
        posFord2.x = this.ford2.transform.position.x + 20;
        this.ford2.transform.position = posFord2;
        Vector3 posSunbaru00 = this.sunbaru00.transform.position;
        posSunbaru00.x = this.sunbaru00.transform.position.x + 20;
        this.sunbaru00.transform.position = posSunbaru00;
        Vector3 posEvo9 = this.evo9.transform.position;
        posEvo9.x = this.evo9.transform.position.x + 20;
        this.evo9.transform.position = posEvo9;
        Vector3 posDelta = this.delta.transform.position;
        posDelta.x = this.delta.transform.position.x + 20;
        this.delta.transform.position = posDelta;
        Vector3 posPeugeot205 = this.peugeot205.transform.position;
        posPeugeot205.x = this.peugeot205.transform.position.x + 20;
        this.peugeot205.transform.position = posPeugeot205;
        Vector3 posAudis1 = this.audis1.transform.position;
        posAudis1.x = this.audis1.transform.position.x + 20;
        this.audis1.transform.position = posAudis1;
        selecCoche--;
    }


    /// <summary>
    /// Mirror of MoverD: every car moves 20 units left and selecCoche rises by one. After three
    /// calls from the start, the index is 3 and each car sits 60 units further left.
    /// </summary>
    public virtual void MoverI()
    {
        Vector3 posPolo = this.polo.transform.position;
        posPolo.x = this.polo.transform.position.x - 20;
        this.polo.transform.position = posPolo;
        Vector3 posCitroen = this.citroen.transform.position;
        posCitroen.x = this.citroen.transform.position.x - 20;
        this.citroen.transform.position = posCitroen;
        Vector3 posFordF = this.fordF.transform.position;
        posFordF.x = this.fordF.transform.position.x - 20;
        this.fordF.transform.position = posFordF;
        Vector3 posMini = this.mini.transform.position;
        posMini.x = this.mini.transform.position.x - 20;
        this.mini.transform.position = posMini;
        Vector3 posSubaru06 = this.subaru06.transform.position;
        posSubaru06.x = this.subaru06.transform.position.x - 20;
        this.subaru06.transform.position = posSubaru06;
        Vector3 posEvo6 = this.evo6.transform.position;
        posEvo6.x = this.evo6.transform.position.x - 20;
        this.evo6.transform.position = posEvo6;
        Vector3 posFord2 = this.ford2.transform.position;
        posFord2.x = this.ford2.transform.position.x - 20;
        this.ford2.transform.position = posFord2;
        Vector3 posSunbaru00 = this.sunbaru00.transform.position;
        posSunbaru00.x = this.sunbaru00.transform.position.x - 20;
        this.sunbaru00.transform.position = posSunbaru00;
        Vector3 posEvo9 = this.evo9.transform.position;
        posEvo9.x = this.evo9.transform.position.x - 20;
        this.evo9.transform.position = posEvo9;
        Vector3 posDelta = this.delta.transform.position;
        posDelta.x = this.delta.transform.position.x - 20;
        this.delta.transform.position = posDelta;
        Vector3 posPeugeot205 = this.peugeot205.transform.position;
        posPeugeot205.x = this.peugeot205.transform.position.x - 20;
        this.peugeot205.transform.position = posPeugeot205;
        Vector3 posAudis1 = this.audis1.transform.position;
        posAudis1.x = this.audis1.transform.position.x - 20;
        this.audis1.transform.position = posAudis1;
        selecCoche++;
    }


    public virtual void Siguiente()
    {
        // An active candado blocks progress, and panelmirar3 is shown instead.
        if (!candado.activeSelf)
        {
            // Championship mode 1 saves the index under "CocheCamp" before loading. The else below
            // pairs only with the mode 4 test, so mode 1 also sets boton and switches to the rally
            // menu in the same call.
            if (choques.campeonato == 1)
            {
                PlayerPrefs.SetInt("CocheCamp", selecCoche);
                Application.LoadLevel("loading");
            }

            if (choques.campeonato == 4)
            {
                Application.LoadLevel("Multiplay");
            }

            else
            {
                // Setting boton lets Update start copying the indexed car into coche.
                boton = true;
                menuScoche.SetActive(false);
                menuSRally.SetActive(true);
            }
        }

        else
        {
            panelmirar3.SetActive(true);
        }
    }


    public virtual void Comprar()
    {
        // Buys only when coins cover precio and the price is shown. The coins are deducted and
        // saved first, and then the selected car's ownership value is set and saved.
        if (monedas >= precio && !borrarprecio)
        {
            this.monedas -= precio;
            PlayerPrefs.SetInt("monedas", monedas);

            if (selecCoche == 9)
            {
                this.cochecomprado9 = 10;
                PlayerPrefs.SetInt("coche9", cochecomprado9);
            }

            if (selecCoche == 1)
            {
                this.cochecomprado1 = 2;
                PlayerPrefs.SetInt("coche1", cochecomprado1);
            }

            if (selecCoche == 2)
            {
                this.cochecomprado2 = 3;
                PlayerPrefs.SetInt("coche2", cochecomprado2);
            }

            if (selecCoche == 3)
            {
                this.cochecomprado3 = 4;
                PlayerPrefs.SetInt("coche3", cochecomprado3);
            }

            if (selecCoche == 4)
            {
                this.cochecomprado4 = 5;
                PlayerPrefs.SetInt("coche4", cochecomprado4);
            }

            if (selecCoche == 5)
            {
                this.cochecomprado5 = 6;
                PlayerPrefs.SetInt("coche5", cochecomprado5);
            }

            if (selecCoche == 6)
            {
                this.cochecomprado6 = 7;
                PlayerPrefs.SetInt("coche6", cochecomprado6);
            }

            if (selecCoche == 7)
            {
                this.cochecomprado7 = 8;
                PlayerPrefs.SetInt("coche7", cochecomprado7);
            }

            if (selecCoche == 8)
            {
                this.cochecomprado8 = 9;
                PlayerPrefs.SetInt("coche8", cochecomprado8);
            }

            if (selecCoche == 0)
            {
                this.ochecomprado = 1;
                PlayerPrefs.SetInt("coche", ochecomprado);
            }

            if (selecCoche == 10)
            {
                this.cochecomprado10 = 11;
                PlayerPrefs.SetInt("coche10", cochecomprado10);
            }

            if (selecCoche == 11)
            {
                this.cochecomprado11 = 12;
                PlayerPrefs.SetInt("coche11", cochecomprado11);
            }

            Debug.Log("puedes comprar");
        }

        else
        {
            // This branch is also reached when borrarprecio is true. The shop panel opens only
            // when coins do not exceed the price, so equal coins with a hidden price still open
            // it.
            if (monedas <= precio)
            {
                panecomprar.SetActive(true);
                Debug.Log("No puedes comprar");
            }
        }
    }


    public virtual void Quitarpanel()
    {
        panecomprar.SetActive(false);
    }


    /// <summary>
    /// Opens an external page and then starts Adioslike, which grants the reward after 2.5 seconds.
    /// </summary>
    public virtual void Facefs()
    {
        Application.OpenURL("https://www.facebook.com/pages/Example-Racing/000000000000000");
        this.StartCoroutine_Auto(Adioslike());
    }


    public virtual IEnumerator Adioslike()
    {
        yield return new WaitForSeconds(2.5f);
        // A second tap during the wait gives nothing: the first one has already paid.
        if (siface == 1) yield break;
        megusta.enabled = false;
        megusta2.gameObject.SetActive(false);
        siface = 1;
        PlayerPrefs.SetInt("Siface", siface);
        // Coins are re-read from storage before adding, so the 15000 lands on the saved total; for
        // example, 20000 saved becomes 35000.
        monedas = PlayerPrefs.GetInt("monedas");
        monedas += 15000;
        PlayerPrefs.SetInt("monedas", monedas);
    }


    /// <summary>
    /// Opens the store page and starts Adioslike2, which grants the rating reward after 2.5
    /// seconds.
    /// </summary>
    public virtual void Rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");
        this.StartCoroutine_Auto(Adioslike2());
    }


    public virtual IEnumerator Adioslike2()
    {
        yield return new WaitForSeconds(2.5f);
        // Same guard as in Adioslike: a second tap during the wait gives nothing, because the
        // first one has already paid.
        if (siface2 == 1) yield break;
        rate.SetActive(false);
        siface2 = 1;
        PlayerPrefs.SetInt("Siface2", siface2);
        // Rating reward is 10000 on top of the saved total; for example, 40000 becomes 50000.
        monedas = PlayerPrefs.GetInt("monedas");
        monedas += 10000;
        PlayerPrefs.SetInt("monedas", monedas);
    }


    public virtual void Main()
    {
    }


    #endregion
}
