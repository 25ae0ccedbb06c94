/*
 * Sends JumpBall to any object tagged Player that enters this trigger; the ball itself stays.
 */
using UnityEngine;

[System.Serializable]
public class JumpBall : MonoBehaviour
{	
	public void Start ()
	{
	}
	
	public void OnTriggerEnter (Collider other)
	{	
		if (other.tag == "Player")
		{	
			other.SendMessage("JumpBall", SendMessageOptions.DontRequireReceiver);	
		}
	}
}
