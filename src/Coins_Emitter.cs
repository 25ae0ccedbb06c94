/*
 * After a short delay, spawns one randomly chosen prefab from vehicles at this object's position.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Coins_Emitter : MonoBehaviour
{
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		// The integer Range excludes its upper bound, so vehiclesQTY must not exceed the length of
		// vehicles.
		GameObject coin_Clone = (GameObject)UnityEngine.Object.Instantiate(vehicles[UnityEngine.Random.Range(0, vehiclesQTY)]);
		coin_Clone.transform.position = transform.position;
	}
}
