/*
 * Sets this object's x position to a configured value once at start.
 */
using UnityEngine;

public class CenterObject: MonoBehaviour {
	
public float centerPosition = 1f;

void Start () {

	transform.position = new Vector3(centerPosition, transform.position.y, transform.position.z);
}
}
