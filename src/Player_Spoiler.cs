/*
 * Builds the car's spoiler from a saved 1-based index. It destroys the scene object named spoiler,
 * instantiates the chosen prefab as a child of this transform under that name, and saves the
 * index. Other code requests a rebuild by raising the static spoiler_update, and Update takes one
 * request per frame. Each frame this transform is also scaled uniformly to spoiler_size.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Spoiler : MonoBehaviour
{
	public GameObject[] spoiler_obj;
	public static int spoiler_update;
	public float spoiler_size = 1;
	public float spoiler_size_min = 1;
	public float spoiler_size_max = 1;
	public static int spoiler = 1;
	
	public virtual void Start()
	{
		// A missing key reads as 0, which maps to the first spoiler.
		spoiler = PlayerPrefs.GetInt("spoiler");
		if (spoiler == 0)
		{
			spoiler = 1;
		}
		SpoilerUpdate();
	}
	
	public virtual void SpoilerUpdate()
	{
		// Find searches the whole scene by name. Destroy takes effect after the frame, so giving
		// the new object the same name below does not remove it.
		UnityEngine.Object.Destroy(GameObject.Find("spoiler"));
		// The stored index is 1-based, so spoiler 1 uses element 0.
		GameObject spoilerObject = (GameObject)UnityEngine.Object.Instantiate(spoiler_obj[spoiler - 1]);
		spoilerObject.transform.position = transform.position;
		spoilerObject.transform.rotation = transform.rotation;
		spoilerObject.transform.parent = transform;
		spoilerObject.transform.name = "spoiler";
		PlayerPrefs.SetInt("spoiler", spoiler);
	}
	
	public virtual void Update()
	{
		if (spoiler_update > 0)
		{
			// One request is taken per frame, so a count of 3 rebuilds over three frames.
			spoiler_update--;
			SpoilerUpdate();
		}
		Vector3 localScale = transform.localScale;
		localScale.x = spoiler_size;
		transform.localScale = localScale;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = spoiler_size;
		transform.localScale = localScale2;
		Vector3 localScale3 = transform.localScale;
		localScale3.z = spoiler_size;
		transform.localScale = localScale3;
	}
	
}
