/*
 * Moves this vehicle toward negative z at a speed picked at start, but only while
 * Controller.canPlay is true.
 */
using UnityEngine;

[System.Serializable]
public class RoadBlock_Vehicles : MonoBehaviour
{	
	private float speed = 2;
	private bool random = true;
	
	public void Start ()
	{
		
		if(random == true)
		{
			// The int overload gives 2 to 5, stored as a float speed in units per second.
			speed = Random.Range(2,6);
		}
	}
	
	public void Update ()
	{		
		
		if(Controller.canPlay == true)
		{
			float z_pos = transform.position.z - (speed * 1 * Time.deltaTime);
			
			Vector3 new_position = transform.position;
			new_position.z = z_pos;
			transform.position = new_position;		
		}
	}	
}
