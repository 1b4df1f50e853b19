/*
 * Loads the "perfil" scene when this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class intro : MonoBehaviour {
void OnMouseDown()
{
Application.LoadLevel("perfil");
}
}
