/*
 * Moves this camera each LateUpdate according to a shared mode kept in the "Camara2" preference.
 * Modes 0 and 1 chase the target from behind with damped yaw and height, at distances 7 and 5.
 * Mode 2 snaps to the pose of camcapo. CambiarCamaramas2 cycles the mode and saves it, and Start
 * reloads it, so the choice survives scene loads.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/SmoothFollow")]

public class SmoothFollow : MonoBehaviour {

	public	Transform	target;
	public	float	distance;
	public	float	height;
	public	float	heightDamping;
	public	float	rotationDamping;

public	float	wantedRotationAngle;
public	float	currentRotationAngle;

public	float	wantedHeight;
public	float	currentHeight;

public	Quaternion	currentRotation;
       [System.NonSerialized]
       public static int cammas2;
       public GameObject			camcapo;
	   
	public SmoothFollow(){
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}
      
	  void Start(){
	  cammas2=PlayerPrefs.GetInt("Camara2");
	  }
	  
	/// <summary>
	/// Cycles 0 → 1 → 2 → 0 and saves the new mode right away.
	/// </summary>
	public static void CambiarCamaramas2(){
			cammas2++;
			if(cammas2>=3){
			cammas2 = 0;
			}
			PlayerPrefs.SetInt("Camara2", cammas2);
	}
	
	void LateUpdate () {
        if(cammas2==1){
	distance = 5f;
		if (!target)
			return;

		wantedRotationAngle = target.eulerAngles.y;
		wantedHeight = target.position.y + height;

		currentRotationAngle	= transform.eulerAngles.y;
		currentHeight = transform.position.y;

		// Each frame covers rotationDamping × deltaTime of the remaining yaw gap. With 3 and 0.02
		// s that is 6%, so a 90° gap closes by about 5.4° that frame.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		transform.position = target.position;

		// Steps back from the target along the smoothed yaw only, so the target's pitch and roll
		// never tilt the camera's offset.
		transform.position -= currentRotation * Vector3.forward * distance;

		// Replaces the height with the damped value, and LookAt then aims at the target from that
		// height.
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		transform.LookAt (target);
		}
	
	if(cammas2==0){
	distance = 7f;
	
		if (!target)
			return;

		wantedRotationAngle = target.eulerAngles.y;
		wantedHeight = target.position.y + height;

		currentRotationAngle	= transform.eulerAngles.y;
		currentHeight = transform.position.y;

		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		transform.position = target.position;

		transform.position -= currentRotation * Vector3.forward * distance;

		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		transform.LookAt (target);
		}
	
	
	
	if(cammas2==2){
    transform.position = camcapo.transform.position;
	 transform.rotation = camcapo.transform.rotation;
		}
	
	
	
	
	}
	
}
