using UnityEngine;

public class paisajerotatorio : MonoBehaviour {
       public GameObject coche;
	// Use this for initialization
	void Start () {
	    // Needs an object named "fummor" in the scene, else Update fails.
	    coche = GameObject.Find("fummor");
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	// Follows the car on X and Z only, keeping its own height.
	transform.position = new Vector3(coche.transform.position.x,transform.position.y,coche.transform.position.z);	
		
	}
}
