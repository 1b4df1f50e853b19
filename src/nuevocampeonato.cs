/*
 * Draws two buttons on the left edge: one loads "eligecoche", the other has an empty click
 * handler.
 */
using UnityEngine;

[System.Serializable]
public class nuevocampeonato : MonoBehaviour {
void OnGUI () 
{
// Same position and target scene as the first button in etapas.
if ( GUI.Button ( new Rect (0, Screen.height/2-Screen.width/10-Screen.width/20, Screen.width/5, Screen.width/15 ), "elige coche")) Application.LoadLevel("eligecoche");
if ( GUI.Button ( new Rect (0, Screen.height/2-Screen.width/10+Screen.width/10, Screen.width/5, Screen.width/15 ), "empezar")) { }
}
}
