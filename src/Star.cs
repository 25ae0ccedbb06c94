/*
 * Grows this object's scale by 4 per second on every axis and destroys it 0.06 seconds after
 * start.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Star : MonoBehaviour
{
	private float speed = 4f;

	IEnumerator Start ()
	{
		yield return new WaitForSeconds(0.06f);
		UnityEngine.Object.Destroy(gameObject);
	}

	void Update ()
	{
		// Over its 0.06 second life, each axis grows by only about 0.24.
		float x = transform.localScale.x + speed * Time.deltaTime;
		Vector3 v = transform.localScale;
		v.x = x;
		transform.localScale = v;
		float y = transform.localScale.y + speed * Time.deltaTime;
		Vector3 v2 = transform.localScale;
		v2.y = y;
		transform.localScale = v2;
		float z = transform.localScale.z + speed * Time.deltaTime;
		Vector3 v3 = transform.localScale;
		v3.z = z;
		transform.localScale = v3;
	}
}
