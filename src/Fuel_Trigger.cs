/*
 * Picks one of four weapon messages at start. When the player touches this pickup, it sends that
 * message to the object named Weapon_Emitter and destroys the pickup.
 */
using UnityEngine;

[System.Serializable]
public class Fuel_Trigger : MonoBehaviour
{
// Weapons
	public int weapon_number = 2;
	public GameObject weapon_emitter;
	
	public void Start ()
	{
		// Pick a weapon
		weapon_number = Random.Range(1,5);		
		
		// Find the weapon emitter
		weapon_emitter = GameObject.Find("Weapon_Emitter");
	}		
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			if(weapon_number == 1)
			{
				weapon_emitter.SendMessage("Weapon_01", SendMessageOptions.DontRequireReceiver);
				
				Destroy(this.gameObject);
			}
			
			if(weapon_number == 2)
			{
				weapon_emitter.SendMessage("Weapon_02", SendMessageOptions.DontRequireReceiver);
				
				Destroy(this.gameObject);
			}	

			if(weapon_number == 3)
			{
				weapon_emitter.SendMessage("Weapon_03", SendMessageOptions.DontRequireReceiver);
				
				Destroy(this.gameObject);
			}
			
			if(weapon_number == 4)
			{
				weapon_emitter.SendMessage("Weapon_04", SendMessageOptions.DontRequireReceiver);
				
				Destroy(this.gameObject);
			}						
		}
	}	
}
