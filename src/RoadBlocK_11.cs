/*
 * Starts its animation after a random delay of 0 to 2 seconds.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class RoadBlocK_11 : MonoBehaviour
{	
	public IEnumerator Start ()
	{
		// Delay
		yield return new WaitForSeconds (Random.Range(0f,2f));
		
		animation.Play();		
	}
}
