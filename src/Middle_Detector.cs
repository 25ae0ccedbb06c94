/*
 * While a Vehicle-tagged collider stays inside this trigger, it is pushed sideways away from the
 * parent's x at 1 unit per second.
 */
using System;
using UnityEngine;

[Serializable()]
public class Middle_Detector : UnityEngine.MonoBehaviour
{
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "Vehicle")
        {
            // A vehicle exactly level with the parent falls to the else branch and moves toward
            // negative x. At 60 fps each step is about 0.017 units.
            if (other.transform.position.x > transform.parent.transform.position.x)
            {
                float newPosition = other.transform.position.x + 1 * UnityEngine.Time.deltaTime;
                UnityEngine.Vector3 v = other.transform.position;
                v.x = newPosition;
                other.transform.position = v;
            }
            else
            {
                float newPosition = other.transform.position.x - 1 * UnityEngine.Time.deltaTime;
                UnityEngine.Vector3 v = other.transform.position;
                v.x = newPosition;
                other.transform.position = v;
            }
        }
    }
}
