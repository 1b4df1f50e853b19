using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
    public Vector3 speed;


        // Use this for initialization
        public virtual void Start () {
            // Random initial rotation of up to one second's worth of speed so several copies do
            // not spin in step.
            transform.Rotate(speed * UnityEngine.Random.Range(0f,1));
        }

    // Update is called once per frame
    public virtual void Update () {
        // speed is in degrees per second per axis because it is scaled by deltaTime.
        transform.Rotate(speed * Time.deltaTime);
    }
}
