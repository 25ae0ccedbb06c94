/*
 * Asks the object named Controller to run SetInt, waits 0.4 seconds and loads MainMenu. Find
 * returns null when no such object exists.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading_Home : MonoBehaviour 
{
	public GameObject controller;
	public virtual IEnumerator Start()
	{
		controller = GameObject.Find("Controller");
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("MainMenu");
	}
	
	public virtual void Main()
	{
	}
}
