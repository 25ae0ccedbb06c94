/*
 * Asks the object named Controller to run SetInt, waits three seconds and loads Level_01. Find
 * returns null when no such object exists.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading_Start : MonoBehaviour 
{
	public GameObject controller;
	public virtual IEnumerator Start()
	{
		controller = GameObject.Find("Controller");
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Level_01");
	}
	
	public virtual void Main()
	{
	}
}
