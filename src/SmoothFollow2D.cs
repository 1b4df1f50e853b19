using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour {
	// The target we are following
	public Transform target;
	// The time it takes to reach the desired position (seconds)
	public float smoothTime = 0.3F;
	
	// Private memeber data
	private Transform myTransform;
	/// <summary>
	/// SmoothDamp keeps each axis's current speed here between frames, so it must persist.
	/// </summary>
	private Vector2 velocity;
	
	void  Start (){
		// We want to keep a local copy of our transform since .transfrom is expensive to use every frame.
		myTransform = transform;
	}
	
	/// <summary>
	/// Only x and y follow; z stays put. Target must be assigned.
	/// </summary>
	void  Update (){
		// Smoothly approach our target on the x and y axis
		Vector3 position = myTransform.position;
		position.x = Mathf.SmoothDamp(myTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		myTransform.position = position;
		position = myTransform.position;
		position.y = Mathf.SmoothDamp(myTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		myTransform.position = position;
	}
}
