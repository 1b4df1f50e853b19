/*
 * Sets the menu's wait flag, pauses 2.5 seconds, then loads m1, where MENUINICIO.Start waits
 * another 10.5 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class creditos2 : MonoBehaviour
{
	virtual public IEnumerator Start ()
	{			
	MENUINICIO.tiempodespera = true;
	yield return new WaitForSeconds(2.5f);				
	Application.LoadLevel("m1");				
	}
	
virtual public void Main() {}
}
