/*
 * Removes its object at start with a chance of two in nine.
 */
using System;
using UnityEngine;

[Serializable]
public class Random_Appear : MonoBehaviour
{
	
	void Start ()
	{
		if (UnityEngine.Random.Range(1, 10) < 3)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
