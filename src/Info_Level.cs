/*
 * Component with no behaviour of its own; its only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class Info_Level : MonoBehaviour 
{
	public virtual void Main()
	{
	}
}
