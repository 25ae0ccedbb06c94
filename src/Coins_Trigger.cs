/*
 * Implements a pickup. On contact with the player during play, it plays its sound, sends Score_S
 * to the player and removes itself. While the magnet flag is set, it also drifts toward the player
 * once it is within 8 units along z.
 */
using System;
using UnityEngine;

[Serializable]
public class Coins_Trigger : MonoBehaviour
{
	public GameObject child;
	public Transform player;
	
	public virtual void Start()
	{
		// The player is looked up by name once, and Update relies on this reference every frame.
		player = GameObject.Find("Player").transform;
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (Controller.canPlay == true && other.transform.tag == "Player")
		{
			audio.Play();
			other.SendMessage("Score_S", SendMessageOptions.DontRequireReceiver);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void Update()
	{
		// The window spans the player's z plus or minus 8, and the pickup moves toward the player
		// at 20 units per second.
		if (Controller.magnet == true && transform.position.z <= player.transform.position.z + 8 && transform.position.z >= player.transform.position.z - 8)
		{
			transform.position = Vector3.MoveTowards(transform.position, player.position, 20 * Time.deltaTime);
		}
	}
	
}
