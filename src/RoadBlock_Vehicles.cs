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
			speed = Random.Range(2,6);
		}
	}
	
	public void Update ()
	{		
		
		if(Controller.canPlay == true)
		{
			float z_pos = transform.position.z - (speed * 1 * Time.deltaTime);
			
			Vector3 follow_player = transform.position;
			follow_player.z = z_pos;
			transform.position = follow_player;		
		}
	}	
}
