/*
 * Sets the z rotation to a random whole angle from 1 to 199 degrees every frame.
 */
using UnityEngine;

[System.Serializable]
public class Propeler : MonoBehaviour
{
	// UPDATE
	public void Update ()
	{
		int randomAngle = Random.Range(1,200);
		
		Vector3 rotate = transform.eulerAngles;
		rotate.z = randomAngle;
		transform.eulerAngles = rotate;
	}
}
