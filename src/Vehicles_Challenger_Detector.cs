/*
 * When a challenger enters this trigger, picks one of two configured lanes at random and tells the
 * challenger to steer there with the matching Position_ message.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicles_Challenger_Detector : MonoBehaviour
{
	public int position = 1;
	public int challenger_position_A = 1;
	public int challenger_position_B = 2;
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Challenger")
		{
			// Range(1, 3) returns 1 or 2, so each lane is chosen half the time. A lane value
			// outside 1 to 4 sends nothing.
			if (UnityEngine.Random.Range(1, 3) == 1)
			{
				position = challenger_position_A;
			}
			else
			{
				position = challenger_position_B;
			}
			if (position == 1)
			{
				other.SendMessage("Position_01", SendMessageOptions.DontRequireReceiver);
			}
			if (position == 2)
			{
				other.SendMessage("Position_02", SendMessageOptions.DontRequireReceiver);
			}
			if (position == 3)
			{
				other.SendMessage("Position_03", SendMessageOptions.DontRequireReceiver);
			}
			if (position == 4)
			{
				other.SendMessage("Position_04", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
