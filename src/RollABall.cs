using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour {

	public Vector3 tilt = Vector3.zero;
	public float speed;

	private float circ;
	private Vector3 previousPosition;

	// Use this for initialization
	void Start () {
		// calculate the circumference, which is 2*PI*radius
		circ = 2 * Mathf.PI * GetComponent<Collider>().bounds.extents.x;
		previousPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		GetComponent<Rigidbody>().AddForce(tilt * speed * Time.deltaTime);
	}

	void LateUpdate () {
		// get the distance it moved
		Vector3 diff = transform.position - previousPosition;
		diff.y = 0;

		// swap and reverse z and x
		float temp = diff.x;
		// An axis perpendicular to travel makes the ball roll rather than twist.
		diff.x = diff.z;
		diff.z = -1 * temp;

		// Radius 0.5 gives circ about 3.14, so moving 3.14 units spins the ball 360 degrees.
		transform.Rotate(diff / circ * 360, Space.World);
		previousPosition = transform.position;
	}
}
