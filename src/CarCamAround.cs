using System;
using UnityEngine;

[Serializable]
public class CarCamAround : MonoBehaviour
{
    public Transform target;
    float distance = 5.0f;
    float heightDamping = 2.0f;
    float rotationDamping = 3.0f;
    Vector3 lastPos = Vector3.zero;
    Vector3 currentVelocity = Vector3.zero;
    float wantedRotationAngle;
    public float rot;
 
    public virtual void LateUpdate ()
{
    if (!target)
        return;

    // Horizontal velocity estimate from frame-to-frame movement; it is computed and stored but
    // nothing below reads it. A zero deltaTime would divide by zero.
    var currVelocity = (target.position - lastPos) / Time.deltaTime;
    currVelocity.y = 0; 
    lastPos = target.position;

    rot += Time.deltaTime;

    // The orbit angle starts at -45 degrees and decreases 30 degrees per second of accumulated
    // rot, e.g. after 2 s it is -105.
    wantedRotationAngle = -45-rot*30;
    var wantedHeight = 1.25f;
 
    // Current rotation angle from my transform
    var currentRotationAngle = transform.eulerAngles.y * 0;
    var currentHeight = transform.position.y;
 
    currentRotationAngle = wantedRotationAngle;
 
    // Damp the height around the y-axis
    currentHeight = Mathf.Lerp(currentHeight, wantedHeight , heightDamping * Time.deltaTime);

    // Convert the angle into a rotation that we're then going to use to create circular rotation
    var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

    // Position = target position + rotation * (0, 0, distance) effectively sets you on a single point along a circles edge
    // that circle has a radius of 'distance' and is rotated 'currentRotation' around the target along the Y axis (because nothing else changes in currentRotation)

    // What is now required is the current camera position to set the end position lerp destination, so we just take the targets position and just remove the previous distance
    // along the z axis from its position before we started (in order to place the camera behind it), based around the camera rotation
    var pos = target.position;
    // Offsetting against the rotated forward vector puts the camera on a circle of radius distance
    // around the target.
    pos -= currentRotation * Vector3.forward * distance; // position the camera behind the target facing in the same direction

    // finally use y from before as this is the parent objects y value - keeping us at a decent height off the ground
    pos.y = currentHeight;

    // Move smoothly towards the new position
    transform.position = Vector3.Lerp (transform.position, pos, Time.deltaTime * 10);
 
    // Always look at the target
    var tgtpos = target.position;
    // Looking at ground level rather than the target's own height tilts the view downward toward
    // the base of the car.
    tgtpos.y = 0;
    transform.LookAt(tgtpos);
}}
