/*
 * Holds one shared static flag, salir, with no per-object state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Salira : MonoBehaviour {

	public static bool salir;

}
