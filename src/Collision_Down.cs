/*
 * Crashes the player on touching this trigger only when the player is landed, not in flight and
 * not crouching.
 */
using System;
using UnityEngine;

[Serializable]
public class Collision_Down : MonoBehaviour
{
	
	void Start ()
	{
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player" && !Player_Handle.flight && Player_Handle.landed && !Player_Handle.crouching)
		{
			other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		}
	}
}
