/*
 * Every frame sets the x, y and z Euler angles to zero, one axis per assignment, so the object
 * keeps no world rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class LockAngles : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
        transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, transform.eulerAngles.z);    
        transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 0, transform.eulerAngles.z);
        transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, 0);
    }
}
