/*
 * Maps the primary mouse button to turbo on the shared player state and drives the wheelie
 * animations. Staying off the button long enough sets the player's top speed to 36.
 */
using UnityEngine;

public class Button_Accelerate : MonoBehaviour 
{
	public float speed_top_counter;
	public GameObject player_Object;
	
	void Start()
	{
		player_Object=GameObject.Find("Player_Object");
	}
	
	void Update()
	{		
		if (Controller.canPlay==true)		
		{
			if (Input.GetMouseButton(0))
			{
				Player_Handle.turbo=true;	
				speed_top_counter=0;
			}	
			
			if (!Input.GetMouseButton(0))
			{
				Player_Handle.turbo=false;
				speed_top_counter+=30*Time.deltaTime;
			}			
			// At 30 per second the counter passes 400 after about 13.3 seconds of continuous
			// release. Any press resets it to 0.
			if (speed_top_counter>400)
			{
				speed_top_counter=0;
				Player_Handle.speed_top=36;
			}
			
			
			// Wheelie Rule
			if (Input.GetMouseButtonDown(0)){player_Object.animation.Play();}
			if (Input.GetMouseButtonUp(0))
			{
				// Only if Wheelie is Playing
				if (player_Object.animation["Player_Wheelie_Start"].enabled == true)player_Object.animation.Play("Player_Wheelie_Stop");
			}	
			
		}				
	}
}
