using UnityEngine;

public class IgnoreCollision : MonoBehaviour {
    /// <summary>
    /// Runs every frame, passing this object's own collider as both arguments.
    /// </summary>
    public void Update () {
        //disable any collision between itself (ignore itself so it doesn't skid when opponent cars crash)
        Physics.IgnoreCollision(collider, collider);
    }
}
