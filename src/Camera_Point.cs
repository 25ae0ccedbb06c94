/*
 * Once the player has crashed, this object moves forward along z at 8 units per second until run
 * reaches 20.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera_Point : MonoBehaviour
{
	public float run;
	
	void Update ()
	{
		if (Player_Handle.crashed && run < 20)
		{
			float z = transform.position.z + 8 * Time.deltaTime;
			Vector3 v = transform.position;
			v.z = z;
			transform.position = v;
			// Since run grows 10 per second, the drift stops after about two seconds.
			run += 10 * Time.deltaTime;
		}
	}
}
