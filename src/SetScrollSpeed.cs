using System;
using UnityEngine;

[Serializable]
public class SetScrollSpeed : MonoBehaviour
{
    //this script must be applied to whatever needs to be scrolled
    //the shader itself can be applied to whatever is in front of it
    public bool flipDirection = false;
    public float speed;
    private float timer;

    // Update is called once per frame
    public virtual void Update () {
        // The timer keeps accumulating without wrapping; flipDirection only negates its rate, so
        // reversing mid-run scrolls back from the current value.
        timer += !flipDirection ? Time.deltaTime * speed : Time.deltaTime * -speed;
        // The shader on this renderer must expose a float property named _EnvTimer.
        renderer.material.SetFloat("_EnvTimer", timer);
    }
}
