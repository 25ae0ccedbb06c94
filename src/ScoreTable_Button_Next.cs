/*
 * On a Button message, finds the object named Controller and sends it SetInt, then plays the click
 * and spawns the loading prefab.
 */
using UnityEngine;

public class ScoreTable_Button_Next : MonoBehaviour
{
    public GameObject loading;
	public GameObject controller;
	
    void Button()
    {
		// Looked up again on each press, and it must not be null because SendMessage is called on
		// it directly.
		controller = GameObject.Find("Controller");
		SetInts();
		audio.Play();
		Instantiate(loading);
    }
	
	void SetInts()
    {		
		controller.SendMessage("SetInt",SendMessageOptions.DontRequireReceiver);
	}
}
