/*
 * Draws two buttons on the left screen edge that load the "eligecoche" or "eligetramo" scene.
 */
using UnityEngine;

[System.Serializable]
public class etapas : MonoBehaviour {
void OnGUI () 
{
if ( GUI.Button ( new Rect (0, Screen.height/2-Screen.width/10-Screen.width/20, Screen.width/5, Screen.width/15 ), "elige coche")) Application.LoadLevel("eligecoche");
// This top sits at Screen.height/2, 3/20 of the screen width below the first button's top.
if ( GUI.Button ( new Rect (0, Screen.height/2-Screen.width/10+Screen.width/10, Screen.width/5, Screen.width/15 ), "elige tramo")) Application.LoadLevel("eligetramo");
}
}
