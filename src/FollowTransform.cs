/*
 * Each frame copies the target's position, and its forward direction when faceForward is set, onto
 * this object.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;
	public bool faceForward = false;

	private Transform thisTransform;

	void Start()
	{
		thisTransform = transform;
	}

	void Update()
	{
		thisTransform.position = targetTransform.position;
		if(faceForward)
		{
      thisTransform.forward = targetTransform.forward;
    }
	}
}
