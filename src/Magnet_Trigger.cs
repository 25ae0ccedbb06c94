/*
 * Magnet pickup that removes itself at start if a magnet is already active. On player contact it
 * sends Magnet only when none is active, then spawns the magnet GUI, sends PowerUp and destroys
 * itself.
 */
using UnityEngine;

[System.Serializable]
public class Magnet_Trigger : MonoBehaviour
{
	// CHILD
	public GameObject child;
	
	// Instantiate the magnet GUI
	public GameObject magnetGUI;
	
	// Instantiate the x2 star
	public GameObject times_star;
	
	// START
	public void Start ()
	{
		
		if(Controller.magnet == true)
		{
			Destroy(this.gameObject);			
		}
	}
	
	// COLLISION
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{		
			if(!Controller.magnet)
			{
				other.SendMessage("Magnet", SendMessageOptions.DontRequireReceiver);
			}
			
			Instantiate (magnetGUI);
			
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			
			Destroy(this.gameObject);
		}
	}
}
