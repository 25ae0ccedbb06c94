/*
 * Destroys this object once the player is SurpassDistance or more units past it along z.
 */
using UnityEngine;

public class DestroyAfterSurpass: MonoBehaviour {
	
public Transform player;
public int SurpassDistance = 10;

	void Start () 
	{
		player = GameObject.Find("Player").transform;
	}

	void Update () 
	{
		if(transform.position.z > player.transform.position.z - SurpassDistance)
		{
			
		}
		else
		{
			Destroy(gameObject);
		}

	}
}
