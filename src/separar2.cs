/*
 * Unparents pieza when this object collides at a speed above 20.
 */
using UnityEngine;

public class separar2 : MonoBehaviour {
	public	GameObject		pieza;
	public void OnCollisionEnter (Collision colider) 
	{	
		if(rigidbody.velocity.magnitude>20)
		{
		Debug.Log("kie");
		pieza.transform.parent=null;
		}	
	}	
}
