/*
 * Moves the object along x toward the object named Target_Y, which Start finds once, at 4 units
 * per second.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAt : MonoBehaviour
{
    public Transform target;

    void Start()
    {
        target = GameObject.Find("Target_Y").transform;
    }

    void Update()
    {
        // The 0.01 margin on each side leaves a small band around the target's x where no move is
        // made.
        if (transform.position.x < target.transform.position.x - 0.01f)
        {
            float x = transform.position.x + 4 * Time.deltaTime;
            transform.position = new Vector3 (x, transform.position.y, transform.position.z);
        }

        if (transform.position.x > target.transform.position.x + 0.01f)
        {
            float x = transform.position.x - 4 * Time.deltaTime;
            transform.position = new Vector3 (x, transform.position.y, transform.position.z);
        }
    }
}
