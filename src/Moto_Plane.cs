/*
 * Shows this renderer only while the player is landed when moto is true, and only while airborne
 * when it is false.
 */
using UnityEngine;

[System.Serializable]
public class Moto_Plane : MonoBehaviour
{
	public bool moto = true;
	
	// Update
	public void Update ()
	{	
	
		if(moto == true)
		{
			if(!Player_Handle.landed)
			{
				renderer.enabled = false;
			}
			
			else
			{
				renderer.enabled = true;
			}			
		}
		
		else
		{
			if(!Player_Handle.landed)
			{
				renderer.enabled = true;
			}
			
			else
			{
				renderer.enabled = false;
			}
		}
	}
}
