/*
 * On contact with the player, asks the object found under the name below to add a diamond, sends
 * PowerUp to the player and destroys this pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class Diamond_Yellow_Trigger : MonoBehaviour
{
	public GameObject diamond_yellow;
	
	public virtual void Start()
	{
		// The lookup uses this exact name string once at start, and the result is reused on every
		// trigger.
		diamond_yellow = GameObject.Find("GamePlay_Diamon_Yellow");
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			diamond_yellow.SendMessage("Add_Diamond", SendMessageOptions.DontRequireReceiver);
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
}
