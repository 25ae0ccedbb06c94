/*
 * Drives a static bar width that grows at 60 per second while turbo is on during play. Once it
 * passes 390, roughly 6.5 seconds of turbo, Times_Add spawns gui_star, raises Controller.times and
 * restarts the bar at 0. Without turbo the bar drains at 400 per second, and every frame it sits
 * at 0 or below, Times_Reduce lowers times by one, stopping at 1. OnGUI draws the bar as a button
 * using the 1920x1080 scaling scheme.
 */
using System;
using UnityEngine;

[Serializable]
public class Times_Controller : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;
	public float xPositionPortrait = 1f;
	public float yPositionPortrait = 1f;
	public float ySizePortrait = -80.64414f;
	public float xPositionLandScape = 1f;
	public float yPositionLandScape = 1f;
	public float xSizeLandScape = 1f;
	public float ySizeLandScape = -300;
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	/// <summary>
	/// This width is static, so it is shared by every instance and visible to other scripts.
	/// </summary>
	public static float xSizePortrait = 1f;
	public static bool lowFuel;
	public static bool fuel = true;
	public GameObject gui_star;
	public GameObject player;
	public bool health = true;
	
	public virtual void Start()
	{
		health = true;
		player = GameObject.Find("Player");
	}
	
	public virtual void Update()
	{
		// The check runs before growth. If turbo is off in that frame, the width stays 0, so
		// Times_Reduce below cancels the increment straight away.
		if (xSizePortrait > 390.0)
		{
			xSizePortrait = 0;
			Times_Add();
		}
		if (Player_Handle.turbo == true && Controller.canPlay == true)
		{
			xSizePortrait += 60 * Time.deltaTime;
		}
		else if (xSizePortrait > 0)
		{
			xSizePortrait -= 400 * Time.deltaTime;
		}
		// This runs every frame, so an empty bar drains times by one per frame down to 1.
		if (xSizePortrait <= 0)
		{
			Times_Reduce();
		}
		// Draining can overshoot below zero. Only values under -1 are snapped back, and those
		// between -1 and 0 are kept.
		if (xSizePortrait < -1)
		{
			xSizePortrait = 0;
		}
	}
	
	public virtual void Times_Add()
	{
		UnityEngine.Object.Instantiate(gui_star);
		Controller.times++;
	}
	
	public virtual void Times_Reduce()
	{
		// Times never goes below 1.
		if (Controller.times > 1)
		{
			Controller.times--;
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float x = Screen.width / native_width;
		float y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(x, y, 1));
		// The landscape branch uses the fixed xSizeLandScape, so the bar's progress shows only in
		// portrait.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
			{
			}
		}
		else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
		{
		}
	}
	
}
