/*
 * Moves this object forward along z at a constant rate. Start overrides the inspector speed with
 * 10.
 */
using System;
using UnityEngine;

[Serializable]
public class Objects_Speed : MonoBehaviour
{
	public float speed = 20;

	void Start ()
	{
		speed = 10;
	}

	void Update ()
	{
		float z = transform.position.z + speed * Time.deltaTime;
		Vector3 v = transform.position;
		v.z = z;
		transform.position = v;
	}
}
