/*
 * Loads the Selection scene on a Button call, or when Escape, which Android's back key also
 * reports, is released.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_Back : MonoBehaviour 
{
	public virtual void Button()
	{
		Application.LoadLevel("Selection");
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("Selection");
		}
	}
	
	public virtual void Main()
	{
	}
}
