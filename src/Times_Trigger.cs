/*
 * On contact with the player, spawns the times star, sends Times and then PowerUp, and destroys
 * the pickup; unlike the magnet pickup, it checks no active state.
 */
using UnityEngine;

[System.Serializable]
public class Times_Trigger : MonoBehaviour
{
	// CHILD
	public GameObject child;
	
	// Instantiate the x2 star
	public GameObject times_star;	
	
	// START
	public void Start ()
	{
	}
	
	// COLLISION
	public void OnTriggerEnter (Collider other)
	{		
		if (other.tag == "Player")
		{		
			Instantiate (times_star);
			
			other.SendMessage("Times", SendMessageOptions.DontRequireReceiver);
			
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			
			Destroy(this.gameObject);
		}
	}
}
