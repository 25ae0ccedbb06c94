/*
 * Spins this object about the axis named by angle ("X", "Y" or "Z") at rotationSpeed degrees per
 * second. Any other string leaves it still.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateObjects : MonoBehaviour
{
	public string angle;
	public int rotationSpeed = 160;
	
	void Update ()
	{
		if (angle == "X")
		{
			// At the default 160, a frame lasting 1/60 second adds about 2.7 degrees.
			float x = transform.eulerAngles.x + rotationSpeed * Time.deltaTime;
			Vector3 v = transform.eulerAngles;
			v.x = x;
			transform.eulerAngles = v;
		}
		if (angle == "Y")
		{
			float y = transform.eulerAngles.y + rotationSpeed * Time.deltaTime;
			Vector3 v = transform.eulerAngles;
			v.y = y;
			transform.eulerAngles = v;
		}
		if (angle == "Z")
		{
			float z = transform.eulerAngles.z + rotationSpeed * Time.deltaTime;
			Vector3 v = transform.eulerAngles;
			v.z = z;
			transform.eulerAngles = v;
		}
	}
}
