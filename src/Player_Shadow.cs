/*
 * Each LateUpdate copies the player's position onto this object, axis by axis, adding that axis's
 * offset, for whichever of x, y and z are enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Shadow : MonoBehaviour
{
	public GameObject Player;
	public float xDistance = 10f;
	public float yDistance = 10f;
	public float zDistance = 10f;
	public bool x;
	public bool y;
	public bool z;
	
	void Start ()
	{
		Player = GameObject.Find("Player");
	}

	void LateUpdate ()
	{
		// After a crash, the object stops following and stays where it was last placed.
		if (Player_Handle.crashed)
		{
			return;
		}
		if (x)
		{
			float xx = Player.transform.position.x + xDistance;
			Vector3 v = transform.position;
			v.x = xx;
			transform.position = v;
		}
		if (y)
		{
			float yy = Player.transform.position.y + yDistance;
			Vector3 v = transform.position;
			v.y = yy;
			transform.position = v;
		}
		if (z)
		{
			float zz = Player.transform.position.z + zDistance;
			Vector3 v = transform.position;
			v.z = zz;
			transform.position = v;
		}
	}
}
