/*
 * Turns this object each frame to face the object tagged "camara".
 */
using UnityEngine;

public class billboard : MonoBehaviour {

public Transform target;
void Start() {
target = GameObject.FindWithTag("camara").transform;
}

void Update() {
transform.LookAt(target.position, Vector3.up);
}
}
