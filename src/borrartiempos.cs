using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Script que indica si se deben borrar los datos guardados de tiempos y resultados.


public class borrartiempos : MonoBehaviour {

	public bool borrar=false;

	/// <summary>
	/// Copies the inspector flag to the three static delete flags in Awake, so it is applied before
	/// any Start runs.
	/// </summary>
	void Awake()
	{	
		// Both branches together always write every flag, which clears any value left by an
		// earlier scene.
		if (borrar)
		{
			
			ordenarposicionesfinal.borrarOp = true;
			ordenarcampeonato.borrarO= true;
			recordstramos.borrarR = true;
		}
		if (!borrar)
		{	
			ordenarposicionesfinal.borrarOp = false;
			ordenarcampeonato.borrarO = false;
			recordstramos.borrarR = false;
		}
}
}
