/*
 * Sends Crash to a Player-tagged collider that enters this trigger. Nothing fails if no receiver
 * exists.
 */
using System;

[Serializable()]
public class Vehicles_OtherVehicles_Detector : UnityEngine.MonoBehaviour
{
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.tag == "Player")
        {
            other.SendMessage("Crash", UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
    }
}
