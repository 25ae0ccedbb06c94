// C# file
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays this object's click sound, waits briefly, then loads the Selection scene and destroys this
/// object; Button is reached through GUI_Texture_Slide's SendMessage.
/// </summary>
[Serializable]
public class Button_Play : MonoBehaviour {
	
	public GameObject loading;
	public GameObject controller;
	
	public virtual void Start ()
	{
		controller = GameObject.Find("Controller");
	}

	public virtual IEnumerator Button ()
	{
		audio.Play();
		// The wait lets the click sound start before the scene changes.
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("Selection");
		GameObject.Destroy(gameObject);
	}

	public virtual void Main ()
	{
	}
}
