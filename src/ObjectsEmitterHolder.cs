/*
 * Keeps this emitter a fixed distance ahead of the player along z. Every half second, it jumps its
 * x to one of four configured positions, picked at random by Restart.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ObjectsEmitterHolder : MonoBehaviour
{
	public float position01 = 0.1f;
	public float position02 = 0.1f;
	public float position03 = 0.1f;
	public float position04 = 0.1f;
	public GameObject player;
	public float distanceFromPlayer = 1f;
	
	void Start ()
	{
		player = GameObject.Find("Player");
		StartCoroutine(Restart());
	}

	void Update ()
	{
		float z = player.transform.position.z + distanceFromPlayer;
		Vector3 v = transform.position;
		v.z = z;
		transform.position = v;
	}
	
	public IEnumerator Restart()
	{
		// Range(1, 5) gives 1 to 4, so exactly one branch below runs.
		int xRange = UnityEngine.Random.Range(1, 5);
		if (xRange == 1)
		{
			float x = position01;
			Vector3 v = transform.position;
			v.x = x;
			transform.position = v;
		}
		if (xRange == 2)
		{
			float x = position02;
			Vector3 v = transform.position;
			v.x = x;
			transform.position = v;
		}
		if (xRange == 3)
		{
			float x = position03;
			Vector3 v = transform.position;
			v.x = x;
			transform.position = v;
		}
		if (xRange == 4)
		{
			float x = position04;
			Vector3 v = transform.position;
			v.x = x;
			transform.position = v;
		}
		
		yield return new WaitForSeconds(0.5f);
		// Calling Start again finds the player again and launches a new Restart coroutine, which
		// is what makes the x change repeat every 0.5 seconds.
		Start();
	}
}
