/*
 * Draws one top-left button that loads the "perfil" scene when clicked.
 */
using UnityEngine;

[System.Serializable]
public class atras : MonoBehaviour {
void OnGUI () 
{
if ( GUI.Button ( new Rect (0, 0, Screen.width/5, Screen.width/15 ), "atras")) Application.LoadLevel("perfil");
}
}
