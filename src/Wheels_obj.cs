/*
 * Each frame, destroys this wheel while Selection_Button_Wheel.destroy_wheels is set. Otherwise it
 * sets its local scale from its parent's: x is negated, and y and z are divided by 1.6.
 */
using System;
using UnityEngine;

[Serializable]
public class Wheels_obj : MonoBehaviour
{
	public float rotation = 4f;
	public int destroy;
	
	public virtual void Update()
	{
		if (Selection_Button_Wheel.destroy_wheels == true)
		{
			// Destroy is deferred, so the scaling below still runs this frame and still needs a
			// parent.
			UnityEngine.Object.Destroy(gameObject);
		}
		Vector3 localScale = transform.localScale;
		// With a parent scale of 1.2, 1.3 and 1.3 from Player_Wheel, the result is -1.2, 0.8125
		// and 0.8125.
		localScale.x = -transform.parent.localScale.x / 1;
		transform.localScale = localScale;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = transform.parent.localScale.y / 1.6f;
		transform.localScale = localScale2;
		Vector3 localScale3 = transform.localScale;
		localScale3.z = transform.parent.localScale.z / 1.6f;
		transform.localScale = localScale3;
	}
	
}
