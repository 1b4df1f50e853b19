/*
 * Draws a five-button menu in two columns around screen centre, each button loading its own scene,
 * with "atras" going back to "perfil".
 */
using UnityEngine;

[System.Serializable]
public class menu1 : MonoBehaviour {
void OnGUI () 
{
// The right column starts at width/2 + width/10, leaving a width/10 gap after the left column,
// which ends exactly at width/2.
if ( GUI.Button ( new Rect (Screen.width/2+Screen.width/5/2, Screen.height/2-Screen.width/10-Screen.width/20, Screen.width/5, Screen.width/15 ), "opciones")) Application.LoadLevel("opciones");
if ( GUI.Button ( new Rect (Screen.width/2-Screen.width/5, Screen.height/2-Screen.width/10-Screen.width/20, Screen.width/5, Screen.width/15 ), "etapa")) Application.LoadLevel("etapas");
if ( GUI.Button ( new Rect (Screen.width/2-Screen.width/5, Screen.height/2-Screen.width/10+Screen.width/10, Screen.width/5, Screen.width/15 ), "campeonato")) Application.LoadLevel("campeonato");
if ( GUI.Button ( new Rect (Screen.width/2+Screen.width/5/2, Screen.height/2-Screen.width/10+Screen.width/10, Screen.width/5, Screen.width/15 ), "creditos")) Application.LoadLevel("creditos");
// Only the right column has a third row, at Screen.height/2 + Screen.width/10, one row below
// "creditos".
if ( GUI.Button ( new Rect (Screen.width/2+Screen.width/5/2, Screen.height/2-Screen.width/10+Screen.width/5, Screen.width/5, Screen.width/15 ), "atras")) Application.LoadLevel("perfil");
}
}
