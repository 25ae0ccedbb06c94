/*
 * Each frame, casts a 20-unit ray along this object's forward axis. It sends Stop to the parent
 * when the ray hits an object named Collision_Sides.
 */
using System;

[Serializable()]
public class RayCast : UnityEngine.MonoBehaviour
{
    public UnityEngine.RaycastHit hit;

    // Update is called once per frame
    public virtual void Update()
    {
        UnityEngine.Vector3 fwd = transform.TransformDirection(UnityEngine.Vector3.forward);

        if (UnityEngine.Physics.Raycast(transform.position, fwd, out hit, 20))
        {
            if (hit.transform.name == "Collision_Sides")
            {
                transform.parent.SendMessage("Stop", UnityEngine.SendMessageOptions.DontRequireReceiver);
            }
        }

        // The debug ray is drawn only one unit long, not the full 20-unit cast length.
        UnityEngine.Debug.DrawRay(transform.position, fwd, UnityEngine.Color.green);
    }
}
