/*
 * Each frame pins this object's world x position to 2, leaving y and z untouched.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera_Lock_X : MonoBehaviour
{
	
	void Start ()
	{
	}

	void Update ()
	{
		int x = 2;
		Vector3 v = transform.position;
		v.x = x;
		transform.position = v;
	}
}
