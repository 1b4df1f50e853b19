/*
 * After a half-second wait, loads "Vertical" or the scene named in Nombreescena.escena, chosen by
 * a static flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cargarcompras : MonoBehaviour {
	/// <summary>
	/// Public and static, so other scripts can set it before this scene runs; values other than 0
	/// and 1 load nothing.
	/// </summary>
	[System.NonSerialized]
	public static int escenacomprasonormal = 0;

IEnumerator Start () 
{
yield return new WaitForSeconds(0.5f);
if (escenacomprasonormal == 0) Application.LoadLevel("Vertical");
if (escenacomprasonormal == 1) Application.LoadLevel(Nombreescena.escena);
}
}
