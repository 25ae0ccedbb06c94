/*
 * Waits 0.1 seconds, then clones one prefab, chosen at random from indexes 0 to objectQTY minus 1,
 * at this object's position.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class JumpBall_Emitter : MonoBehaviour
{
// STARTUP
	public GameObject[] @object;
	public int objectQTY = 1;
	
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (0.1f);	
		
		// EMITTER
		GameObject object_Clone = Instantiate(@object[Random.Range(0,objectQTY)]) as GameObject;
		object_Clone.transform.position = transform.position;
	}
}
