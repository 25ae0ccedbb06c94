/*
 * Destroys any object already named level and takes that name itself.
 */
using UnityEngine;

[System.Serializable]
public class Location_Selection : MonoBehaviour 
{
	public virtual void Start()
	{
		Destroy(GameObject.Find("level"));
		transform.name = "level";
	}
	
	public virtual void Main()
	{
	}
}
