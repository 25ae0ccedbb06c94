/*
 * A left click over this GUI texture sends Turn_Left to the Player object, ignoring a missing
 * receiver.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Up : MonoBehaviour
{
	public GameObject player;
	
	void Start ()
	{
		player = GameObject.Find("Player");
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			player.SendMessage("Turn_Left", SendMessageOptions.DontRequireReceiver);
		}
	}
}
