/*
 * On Button, plays its sound and asks the Controller object to run ResetInt.
 */
using UnityEngine;

public class Config_Button_Reset : MonoBehaviour
{
	public GameObject controller;	
	
	void Start () 
	{
		controller=GameObject.Find("Controller");
	}	
	
	void Button()
	{
		audio.Play();
		controller.SendMessage("ResetInt",SendMessageOptions.DontRequireReceiver);
	}
}
