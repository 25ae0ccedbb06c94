/*
 * At start, sets the x scale to -1 half the time.
 */
using UnityEngine;

public class FlipObject: MonoBehaviour {

void Start () {

	if (Random.Range(1,3) == 1)
		transform.localScale = new Vector3(-1, transform.localScale.y, transform.localScale.z);
}
}
