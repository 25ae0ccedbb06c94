/*
 * Makes this collider solid while the player is landed and a trigger otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class CollisionOff : MonoBehaviour
{
	
	void Start ()
	{
	}
	
	void Update ()
	{
		if (Player_Handle.landed)
		{
			collider.isTrigger = false;
		}
		else
		{
			collider.isTrigger = true;
		}
	}
}
