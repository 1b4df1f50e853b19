/*
 * Both buttons open the AllSelection scene and use cargarcompras.escenacomprasonormal to record
 * whether it came from the menu (1) or from a purchase (0).
 */
using UnityEngine;

[System.Serializable]
public class compras : MonoBehaviour
{

	virtual public void Iramenu1 ()
		{	
			cargarcompras.escenacomprasonormal = 1;  					
			Application.LoadLevel("AllSelection");		
		}

	virtual public void Iracomprar ()
		{	

		// Remembers the current scene in Nombreescena.escena before leaving it.
		Nombreescena.escena = Application.loadedLevelName;

		cargarcompras.escenacomprasonormal = 0;  					
		Application.LoadLevel("AllSelection");
		}
		
	virtual public void Main() {}
}
