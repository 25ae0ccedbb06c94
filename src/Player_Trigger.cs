/*
 * Logs OK to the console when this object's trigger meets a collider whose GameObject is named
 * Collision_Sides.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Trigger : MonoBehaviour
{
	public GameObject shoot_effect;
	
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "Collision_Sides")
		{
			print("OK");
		}
	}
	
}
