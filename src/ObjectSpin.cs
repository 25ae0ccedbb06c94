/*
 * Resets local rotation on start, then turns the object each frame by the given degrees per second
 * per axis. For example, DegreesY 90 gives a quarter turn every second.
 */
using System;
using UnityEngine;

[Serializable()]
public class ObjectSpin : UnityEngine.MonoBehaviour
{
    public float DegreesX;
    public float DegreesY;
    public float DegreesZ;

    // Use this for initialization
    public virtual void Start()
    {
        transform.localRotation = Quaternion.identity;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        transform.Rotate(DegreesX * Time.deltaTime,
                        DegreesY * Time.deltaTime,
                        DegreesZ * Time.deltaTime);
    }
}
