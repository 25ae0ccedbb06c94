/*
 * Each frame, zeroes the x and z Euler angles so the object stays level while keeping its heading
 * around y.
 */
using System;
using UnityEngine;

[Serializable]
public class Shadow : MonoBehaviour
{
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		Vector3 eulerAngles = transform.eulerAngles;
		eulerAngles.x = 0;
		transform.eulerAngles = eulerAngles;
		// The angles are read again after the first write, so the z change starts from the
		// already-levelled rotation.
		Vector3 eulerAngles2 = transform.eulerAngles;
		eulerAngles2.z = 0;
		transform.eulerAngles = eulerAngles2;
	}
	
}
