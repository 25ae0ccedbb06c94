/*
 * On contact with the player, asks the GamePlay_Diamond_Red object to add a diamond, sends PowerUp
 * to the player and destroys this pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class Diamond_Red_Trigger : MonoBehaviour
{
	public GameObject diamond_red;
	
	public virtual void Start()
	{
		// The counter object is found by name once at start and reused on every trigger.
		diamond_red = GameObject.Find("GamePlay_Diamond_Red");
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			// SendMessage runs the Add_Diamond coroutine on the counter, which raises the shared
			// show flag.
			diamond_red.SendMessage("Add_Diamond", SendMessageOptions.DontRequireReceiver);
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
}
