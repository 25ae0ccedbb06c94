/*
 * On start, moves this object to x 1.456957 and keeps its current y and z. Update does nothing.
 */
using System;

[Serializable()]
public class Vehicles_Emitter_Double_Position : UnityEngine.MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
        float newPosition = 1.456957f;
        UnityEngine.Vector3 v = transform.position;
        v.x = newPosition;
        transform.position = v;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
