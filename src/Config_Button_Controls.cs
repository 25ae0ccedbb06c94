using UnityEngine;

[System.Serializable]
public class Config_Button_Controls : MonoBehaviour
{

	public GameObject controller;
	
	void Start ()
	{
		// Find and Save the controller
		controller = GameObject.Find ("Controller");
		
		// guarantees that ir will say if it is swipe
		if(Controller.controls == "Swipe")
		{
			Controller.controls =  "Swipe";
		}
		
		// guarantees that ir will say if it is buttons
		else
		{
			Controller.controls =  "Buttons";
		}
	}
		
	void Button()
	{

		audio.Play ();
		
		// adjust for the correct variable
		if(Controller.controls == "Buttons")
		{
			Controller.controls =  "Swipe";
		}
		
		else
		{
			Controller.controls =  "Buttons";
		}
			
	}
		
}
