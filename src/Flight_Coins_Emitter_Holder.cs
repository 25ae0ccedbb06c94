/*
 * Keeps this emitter a fixed distance ahead of the player on z. Each time it has moved more than
 * time units past the last drop, it clones a random prefab at its own position, but only while the
 * player is flying and has not crashed. Start must find the object named Player before Update
 * reads it.
 */
using UnityEngine;

[System.Serializable]
public class Flight_Coins_Emitter_Holder : MonoBehaviour
{	
// STARTUP
	public GameObject player;
	public float distance = 60f;
	public float time = 60f;
	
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
		
		// CONFIRM COUNT
		count_actual = transform.position.z;
		
		// The emitter moves with the player, so time works as a z distance: with count_start 100
		// and time 60, the next drop comes once z passes 160.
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
		if (!Player_Handle.crashed && Player_Handle.flight == true)
		{	
			GameObject object_Clone = Instantiate(@object[Random.Range(0,objectQTY)]) as GameObject;
			object_Clone.transform.position = transform.position;
		}		
	}		
}
