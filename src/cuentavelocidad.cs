/*
 * Shows the car's speed cut to a whole number, and either its forward gear or R for reverse,
 * refreshing both every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class cuentavelocidad : MonoBehaviour {
    public	Text txt;
    public	Text marchas;
    public 	int velo;
    void Update () 
    {
		velo = (int)controldecoche.speed;
		txt.text=string.Empty+velo;
		if(controldecoche.adelante)
			marchas.text=string.Empty+controldecoche.marchaAdelate;
		else 
		if(controldecoche.adelante==false)
			marchas.text="R";
	}
}
