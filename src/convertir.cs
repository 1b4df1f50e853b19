using UnityEngine;

// Script encargado de convertir unos valores que ponemos en el inspector en un int
public class convertir : MonoBehaviour {

	public int centesimasC, segundosC, minutosC;
	public int sumaC;

	void Update () {

		// Recomputed every frame so changes made in the inspector take effect at once, e.g.
		// 1:05.30 = 6530.
		sumaC = centesimasC + (segundosC * 100) + (minutosC * 60 * 100);
	}
}
