/*
 * Runs a spawner that rides a set distance ahead of the player along z and hops among four x
 * positions every 0.2 seconds. A second coroutine starts after a random initial delay and
 * repeatedly clones a random prefab at the spawner's current position.
 */
using UnityEngine;
using System.Collections;

public class Object_Creator: MonoBehaviour {
	
public GameObject Player;
public float distance = 10f;

public float position01 = 1f;
public float position02 = 1f;
public float position03 = 1f;
public float position04 = 1f;

public GameObject[] @object;
public int objectQTY = 1;

public float intervalA = 4f;
public float intervalB = 8f;

IEnumerator Start () {

	Player = GameObject.Find("Player");

	StartCoroutine(PositionX());
	
	// Both waits draw from intervalA to intervalB, so with the defaults the first object appears 8
	// to 16 seconds in.
	yield return new WaitForSeconds (Random.Range(intervalA,intervalB));
	StartCoroutine(Create());

}

void Update () {
transform.position = new Vector3(transform.position.x, transform.position.y, Player.transform.position.z + distance);
}

	IEnumerator Create () {
	
	while (true)
	{
	
	yield return new WaitForSeconds (Random.Range(intervalA,intervalB));

		// The int upper bound is exclusive, so indices run 0 to objectQTY-1, and objectQTY must
		// not exceed the array length.
		GameObject clone = (GameObject)Instantiate(@object[Random.Range(0,objectQTY)]);

		float x = transform.position.x;
		clone.transform.position = new Vector3(x, clone.transform.position.y, clone.transform.position.z);

		float z = transform.position.z;
		clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y, z);
	}
	
	}

IEnumerator PositionX () {

	while (true)
	{
	
	yield return new WaitForSeconds (0.2f);

		// Gives 1 to 4, one for each configured x position.
		var positionX = Random.Range (1,5);
		
		if (positionX == 1)
		{

		var x = position01;
		transform.position = new Vector3(x, transform.position.y, transform.position.z);

		}
		if (positionX == 2)
		{

		var x = position02;
		transform.position = new Vector3(x, transform.position.y, transform.position.z);

		}
		if (positionX == 3)
		{

		var x = position03;
		transform.position = new Vector3(x, transform.position.y, transform.position.z);


		}
		if (positionX == 4)
		{

		var x = position04;
		transform.position = new Vector3(x, transform.position.y, transform.position.z);

		}

	}

}
}
