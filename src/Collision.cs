/*
 * Crashes the player on contact with this trigger, unless the player is in flight or not landed.
 */
using System;
using UnityEngine;

[Serializable]
public class Collision : MonoBehaviour
{
	
	void Start ()
	{
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player" && !Player_Handle.flight && Player_Handle.landed)
		{
			other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		}
	}
}
