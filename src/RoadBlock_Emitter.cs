/*
 * Spawns one random roadblock prefab here 0.2 seconds after start, if play is allowed.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class RoadBlock_Emitter : MonoBehaviour
{
	public GameObject[] roadblock;
	public int roadblockQTY = 3;
	
	IEnumerator Start ()
	{
		// The count is forced to 27, so roadblock must hold at least 27 prefabs, since Range picks
		// an index from 0 to 26.
		roadblockQTY = 27;
		
		yield return new WaitForSeconds(0.2f);
		
		if (Controller.canPlay)
		{
			GameObject roadblockObj = (GameObject)UnityEngine.Object.Instantiate(roadblock[UnityEngine.Random.Range(0, roadblockQTY)]);
			roadblockObj.transform.position = transform.position;
		}
	}
}
