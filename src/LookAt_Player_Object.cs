/*
 * Turns the object every frame to face the object named Target_X, found once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAt_Player_Object : MonoBehaviour
{
    public Transform target;

    void Start()
    {
        target = GameObject.Find("Target_X").transform;
    }

    void Update()
    {
        transform.LookAt(target);
    }
}
