/*
 * Button only plays the AudioSource attached to this GameObject.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_WatchAMovie : MonoBehaviour 
{
	public virtual void Button()
	{
		audio.Play();
	}
	
	public virtual void Main()
	{
	}
}
