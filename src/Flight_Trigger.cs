/*
 * On player contact, clears the global flight flag, sends Flight to the player and destroys this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class Flight_Trigger : MonoBehaviour
{
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			Player_Handle.flight = false;
			other.SendMessage("Flight", SendMessageOptions.DontRequireReceiver);			
			
			Destroy(this.gameObject);
		}
	}
}
