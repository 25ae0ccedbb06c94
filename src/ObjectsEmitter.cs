/*
 * Repeatedly clones a random prefab at this object's x and z after a delay, re-arming itself each
 * time until the player crashes.
 */
using UnityEngine;
using System.Collections;

public class ObjectsEmitter: MonoBehaviour 
{
public GameObject[] @object;
public int objectQTY = 1;

public float Interval = 1f;
public float Interval01 = 1f;
public float Interval02 = 1f;

IEnumerator Start () 
{
	yield return new WaitForSeconds (Interval);
	Emitter();

}

public virtual void Emitter () 
{

if(Player_Handle.crashed == false)
{
	GameObject clone = (GameObject)Instantiate(@object[Random.Range(0,objectQTY)]);

		float x = transform.position.x;
		clone.transform.position = new Vector3(x, clone.transform.position.y, clone.transform.position.z);

		float z = transform.position.z;
		clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y, z);

	// Restarts Start for the next wait, which reads Interval afresh; Update rerolls Interval every
	// frame between Interval01 and Interval02.
	StartCoroutine(Start ());
}
}

void Update () {

Interval = Random.Range(Interval01,Interval02);
}
}
