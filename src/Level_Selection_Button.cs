/*
 * Component with no behaviour of its own; its only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class Level_Selection_Button : MonoBehaviour 
{
	public virtual void Main()
	{
	}
}
