/*
 * Destroys each object carrying this component at startup with an eight-in-nine chance while play
 * is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class Coins_Destroy_Random : MonoBehaviour
{
	
	public virtual void Start()
	{
		// Range(1, 10) on ints yields 1 through 9, and 1 to 8 pass the test.
		if (Controller.canPlay == true && UnityEngine.Random.Range(1, 10) < 9)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
}
