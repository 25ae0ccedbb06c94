/*
 * Sends Fall to any Player-tagged collider entering this trigger.
 */
using UnityEngine;

public class Fall_Detector: MonoBehaviour {
	
void OnTriggerEnter (Collider other) 
{
	if(other.tag == "Player")
	{
	
	other.SendMessage("Fall", SendMessageOptions.DontRequireReceiver);

	}
}
}
