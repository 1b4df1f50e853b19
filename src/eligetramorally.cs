/*
 * Picks a rally stage by sliding a strip of stage images 20 units per step, keeps the chosen stage
 * number in the static selecTramo, and hides the arrow buttons at either end of the strip.
 */
using UnityEngine;

[System.Serializable]
public class eligetramorally : MonoBehaviour
{

	[System.NonSerialized]
	public static int selecTramo;
	public GameObject menuSRallytramo;
	public GameObject menuSrally;
	public GameObject botonD;
	public GameObject botonI;
	public GameObject tramos;
	
	virtual public void Start()
			{
				selecTramo = 1;
			}
	
	virtual public void Update ()
			{
			
			// Hides the left button at the eligerally.ss6 position and the right one at ss1. For
			// example, starting from selecTramo 1, two MoverI calls move x by -40 and give
			// selecTramo 3.
			if (tramos.transform.position.x == eligerally.ss6)
			{
			botonI.SetActive(false);
			}
			else
			{
			botonI.SetActive(true); 
			}
			if (tramos.transform.position.x == eligerally.ss1 )
			{
			botonD.SetActive(false);
			}
			else
			{
			botonD.SetActive(true); 
			}
			
			}
			
	virtual public void MoverD ()
			{
			tramos.transform.position = new Vector3(tramos.transform.position.x + 20,tramos.transform.position.y,tramos.transform.position.z);
			selecTramo --;
			}
			
	virtual public void MoverI ()
			{
			tramos.transform.position = new Vector3(tramos.transform.position.x - 20,tramos.transform.position.y,tramos.transform.position.z);
			selecTramo ++;
			}
			
	virtual public void Siguiente3 ()
			{
			// Stage mode is 0, and audio stays paused while the loading scene runs.
			choques.campeonato = 0;
			AudioListener.pause = true;	
			Application.LoadLevel("loading");
			}
			
	virtual public void Volver2 ()
			{
			menuSrally.SetActive(true);
			menuSRallytramo.SetActive(false);
			selecTramo = 1;
			}
			
	virtual public void Main() {}
}
