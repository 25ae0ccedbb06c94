/*
 * Button creates the loading prefab unless Controller.showingQuestion is true.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_Play : MonoBehaviour 
{
	public GameObject loading;
	public virtual void Button()
	{
		if (!Controller.showingQuestion)
		{
			Instantiate(loading);
		}
	}
	
	public virtual void Main()
	{
	}
}
