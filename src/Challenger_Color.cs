/*
 * Picks one of four material colours at random on start and reapplies it every frame. Range(1, 5)
 * yields 1 to 4, so the default 6 never lasts.
 */
using System;
using UnityEngine;

[Serializable]
public class Challenger_Color : MonoBehaviour
{
	public int color = 6;

	void Start ()
	{
		color = UnityEngine.Random.Range(1, 5);
	}

	void Update ()
	{
		if (color == 1)
		{
			renderer.material.color = new Color32(0, 0, 0, 255);
		}
		if (color == 2)
		{
			renderer.material.color = new Color32(135, 0, 0, 255);
		}
		if (color == 3)
		{
			renderer.material.color = new Color32(6, 32, 76, 255);
		}
		if (color == 4)
		{
			renderer.material.color = new Color32(110, 110, 110, 255);
		}
	}
}
