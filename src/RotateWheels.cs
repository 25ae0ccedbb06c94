/*
 * While play is allowed, sets the x rotation each frame to a random whole degree from 299 to 313.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateWheels : MonoBehaviour
{	
	void Update ()
	{
		if (Controller.canPlay)
		{
			int angleX = UnityEngine.Random.Range(299, 314);
			Vector3 v = transform.eulerAngles;
			v.x = angleX;
			transform.eulerAngles = v;
		}
	}
}
