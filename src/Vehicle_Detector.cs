/*
 * Logs the name of every collider entering this trigger, whatever its tag.
 */
using System;

[Serializable()]
public class Vehicle_Detector : UnityEngine.MonoBehaviour
{
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        print(other.name);
    }
}
