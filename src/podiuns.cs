/*
 * After a podium, continues a championship through the loading scene or a rally through m2, and
 * spins the cup at 4 degrees per second about its Y axis.
 */
using UnityEngine;

[System.Serializable]
public class podiuns : MonoBehaviour
{
	public GameObject copaoro;

	
	virtual public void SiguienteRal ()
			{
			if (choques.campeonato == 1)
			{
			Application.LoadLevel("loading");
			}
			if (choques.campeonato == 2)
			{
			Application.LoadLevel("m2");
			}
			}
			
	virtual public void Update ()
			{
			copaoro.transform.Rotate(0, 4*Time.deltaTime, 0);
			}
			
	virtual public void Main() {}
}
