/*
 * On Button, toggles Controller.music between 0 and 1 and messages the Controller object.
 * Switching to 1 sends MusicOff; switching to 0 sends MusicOn.
 */
using UnityEngine;

public class Config_Button_Music : MonoBehaviour
{
	public GameObject controller;	

	void Start () 
	{
		controller=GameObject.Find("Controller");
	}
	
	void Button()
	{
		audio.Play();
		if (Controller.music==0)
		{
			Controller.music=1;
			controller.SendMessage("MusicOff",SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Controller.music=0;
			controller.SendMessage("MusicOn",SendMessageOptions.DontRequireReceiver);
		}
	}	
}
