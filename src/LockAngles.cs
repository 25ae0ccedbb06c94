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
        int x_ = 0;
        transform.eulerAngles = new Vector3 (x_, transform.eulerAngles.y, transform.eulerAngles.z);    
        int y_ = 0;
        transform.eulerAngles = new Vector3 (transform.eulerAngles.x, y_, transform.eulerAngles.z);
        int z_ = 0;
        transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, z_);
    }
}
