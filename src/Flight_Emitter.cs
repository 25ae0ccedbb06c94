/*
 * Runs a fixed z offset ahead of the player while the Position coroutine switches it between two
 * lanes every two or three seconds. On the ground it drops a random prefab each time it has
 * advanced more than time units. While Player_Handle.flight is set, the counter is pinned to the
 * current z, so no distance builds up in the air and counting restarts on landing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Flight_Emitter : MonoBehaviour
{	
// STARTUP
	public GameObject player;
	public float distance = 60;
	public float time = 60;
	
// EMITTER
	public GameObject[] @object;
	public int objectQTY = 1;	

// COUNT EMITTER
	public float count_start;
	public float count_actual;
	
// OBJECT
	private int speed = 24;
	public int position = 01;		

// START OBJECT
	public void Start ()
	{
		player = GameObject.Find("Player");
		
		StartCoroutine(Position());
	}
	
// UPDATE OBJECT
	public void Update ()
	{
		float z_pos;
		
		z_pos = player.transform.position.z + distance;
		
		// FOLLOW PLAYER
		Vector3 follow_player = transform.position;
		follow_player.z = z_pos;
		transform.position = follow_player;				
		
		// POSITION PICK
		if(position == 1)
		{
			float pos;
			pos = 1.2f;
			
			Vector3 position_pick = transform.position;
			position_pick.x = pos;
			transform.position = position_pick;
		}
		
		if(position == 2)
		{
			float pos;
			pos = 3.05f;
			
			Vector3 position_pick = transform.position;
			position_pick.x = pos;
			transform.position = position_pick;
		}
		
		// AIR
		if(Player_Handle.flight == true)
		{
			// This uses last frame's z, so on the first frame after flight the gap is only one
			// frame of movement.
			count_start = count_actual;
		}		
		
		// CONFIRM COUNT
		count_actual = transform.position.z;
		
		if (count_actual > (count_start + time))
		{
			count_start = count_actual;				
			Emitt();
		}		
	}
	
// EMITTER
	public void Emitt ()
	{
		// CRASHED	
		if (!Player_Handle.crashed && Random.Range(1,10) < 8 && !Player_Handle.flight)
		{	
			GameObject object_Clone = Instantiate(@object[Random.Range(0,objectQTY)]) as GameObject;
			object_Clone.transform.position = transform.position;
		}		
	}	
	
	public IEnumerator Position()
	{
		for(;;)
		{
			// position starts at 01, which is 1, so the first pass picks lane 2 before any wait.
			if(position == 1)
			{
				position = 2;
			}
			
			else
			{
				position = 1;
			}
			
			// The int overload excludes the upper bound, so the wait is 2 or 3 seconds.
			yield return new WaitForSeconds (Random.Range(2,4));	
		}
	}	
}
