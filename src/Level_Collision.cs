/*
 * Sends Crash to anything tagged Player that enters this trigger, with no other conditions.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Collision : MonoBehaviour
{
	
	void Start ()
	{
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		}
	}
}
