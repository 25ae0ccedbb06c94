/*
 * Component with no behaviour of its own; its only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_Left : MonoBehaviour 
{
	public virtual void Main()
	{
	}
}
