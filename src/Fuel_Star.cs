/*
 * Removes its own object 0.1 seconds after it is created.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fuel_Star : MonoBehaviour
{
// Start
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (0.1f);
		Destroy(this.gameObject);
	}
}
