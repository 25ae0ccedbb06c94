/*
 * Shield pickup that drifts along z at 24 units per second and removes itself at start if a shield
 * is already up. If the player touches it with no shield up, it sets Shield_Controller.shield,
 * spawns the shield GUI, sends PowerUp and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class PowerUp_Shield_Trigger : MonoBehaviour
{
	// The shield it self in the player
	public GameObject shield;	
	
	// Intantiate the GUI in the screen
	public GameObject shield_GUI;
	
	// START
	public void Start ()
	{
		
		if(Shield_Controller.shield == true)
		{
			Destroy(this.gameObject);			
		}
		
		shield = GameObject.Find("Shield");
	}
	
	// COLLISION
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player" && !Shield_Controller.shield)
		{		
			Shield_Controller.shield = true;
			
			Instantiate (shield_GUI);
			
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			
			Destroy(this.gameObject);
		}
	}
	
// UPDATE
	public void Update ()
	{
		float z_pos = transform.position.z + (24f * 1 * Time.deltaTime);
		
		Vector3 new_position = transform.position;
		new_position.z = z_pos;
		transform.position = new_position;		
	}	
}
