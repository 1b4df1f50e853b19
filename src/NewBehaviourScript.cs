using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{

    public int minu;
    public int seg;
    public int seg2;
    public int cente;
    /// <summary>
    /// tiempo is in hundredths of a second: 12345 gives minu 2, seg 123, seg2 3, cente 45.
    /// </summary>
    public int tiempo;

        // Update is called once per frame
    public virtual void Update () {
        //Convertir a Minutos enteros
        minu = tiempo/ 6000;

        //Convertir a segundos enteros
        seg = tiempo / 100;

        //Convertir a segundos que reinicien en 60
        if(seg <= 60)
            seg2 = seg;
        // At exactly 60 both branches run and the modulo wins, giving 0.
        if (seg >= 60)
            seg2 = seg%60;

        //Convertir a centecimas
        cente = tiempo % 100;
    }
}
