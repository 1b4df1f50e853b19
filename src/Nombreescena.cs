/*
 * Holds one static scene name, which compras sets before opening AllSelection.
 */
using UnityEngine;

[System.Serializable]
public class Nombreescena : MonoBehaviour
{
	[System.NonSerialized]
	public static string escena;

	
virtual public void Main() {}
}
