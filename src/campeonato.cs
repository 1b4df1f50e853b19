/*
 * Shows two stacked buttons left of screen centre that load the "nuevocampeonato" or
 * "reanudarcampeonato" scene.
 */
using UnityEngine;

[System.Serializable]
public class campeonato : MonoBehaviour {
void OnGUI () 
{
if ( GUI.Button ( new Rect (Screen.width/2-Screen.width/5, Screen.height/2-Screen.width/10-Screen.width/20, Screen.width/5, Screen.width/15 ), "nuevo")) Application.LoadLevel("nuevocampeonato");
// With integer sizes this row's top is Screen.height/2, 3/20 of the width below the first; at
// width 1000 that is 150 pixels.
if ( GUI.Button ( new Rect (Screen.width/2-Screen.width/5, Screen.height/2-Screen.width/10+Screen.width/10, Screen.width/5, Screen.width/15 ), "reanudar")) Application.LoadLevel("reanudarcampeonato");
}
}
