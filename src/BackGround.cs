/*
 * Keeps this object at a fixed offset from the player on the chosen axes while driving, and after
 * a crash drifts it forward along z at a steady rate.
 */
using UnityEngine;

public class BackGround : MonoBehaviour {
	
public GameObject Player;
		
public float xDistance = 10f;
public float yDistance = 10f;
public float zDistance = 10f;

public bool x;
public bool y;
public bool z;

void Start () {
	Player = GameObject.Find("Player");
}

void LateUpdate () {
if (Player_Handle.crashed == false)
{	
if (x == true)
{
transform.position = new Vector3(Player.transform.position.x+xDistance, transform.position.y, transform.position.z);
}
if (y == true)
{
transform.position = new Vector3(transform.position.x, Player.transform.position.y+yDistance, transform.position.z);
}	
if (z == true)
{		
transform.position = new Vector3(transform.position.x, transform.position.y, Player.transform.position.z+zDistance);
}
}
if (Player_Handle.crashed == true)
{
// After a crash the player no longer leads, so this moves 8 units per second along z whatever the
// frame rate.
transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 8 * Time.deltaTime);
}
}
}
