/*
 * Keeps this object at fixed offsets from the player on the enabled axes until a crash, and
 * follows height only while the player allows camera follow.
 */
using UnityEngine;

public class FollowPlayer: MonoBehaviour {
	
public GameObject Player;

public float xDistance = 10f;
public float yDistance_Noflight = 10f;
public float yDistance_flight = 10f;
public float yDistance = 10f;
public float zDistance = 10f;

public bool x;
public bool y;
public bool z;

void Start () {
	Player = GameObject.Find("Player");
}

/// <summary>
/// LateUpdate runs after the player has moved this frame, so the offset uses its final position.
/// </summary>
void LateUpdate () {
if (Player_Handle.crashed == false)
{	
if (x == true)
{
transform.position = new Vector3(Player.transform.position.x+xDistance, transform.position.y, transform.position.z);
}
if (y == true && Player_Handle.cameraFollow == true)
{
transform.position = new Vector3(transform.position.x, Player.transform.position.y+yDistance, transform.position.z);
}	
if (z == true)
{		
transform.position = new Vector3(transform.position.x, transform.position.y, Player.transform.position.z+zDistance);
}
}
}
}
