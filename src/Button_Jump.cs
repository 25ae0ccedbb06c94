/*
 * A left click over this GUI texture sends Jump to the Player object, and nothing fails if no
 * receiver exists.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Jump : MonoBehaviour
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
			player.SendMessage("Jump", SendMessageOptions.DontRequireReceiver);
		}
	}
}
