/*
 * Waits the given seconds in a coroutine, then destroys its own object.
 */
using UnityEngine;
using System.Collections;



public class DestroyAfterSeconds: MonoBehaviour 
{
	public float seconds = 5;

	IEnumerator Start () 
	{

		//Wait for the given seconds before destroying
		yield return new WaitForSeconds (seconds);
		Destroy (gameObject);
	}

}
