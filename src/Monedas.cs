/*
 * Holds a static coin count, starting at 10000, shared across scripts.
 */
using UnityEngine;

public class Monedas : MonoBehaviour {
       [System.NonSerialized]
       public static int monedas = 10000;
}
