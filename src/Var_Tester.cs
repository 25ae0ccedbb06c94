/*
 * Each OnGUI call sets the GUI depth and skin and scales the GUI matrix, so layouts authored for
 * 1920 by 1080 stretch to the current screen.
 */
using System;
using UnityEngine;

[Serializable]
public class Var_Tester : MonoBehaviour
{
	public float native_width = 1920f;
	public float native_height = 1080f;
	public float xPositionPortrait = 1f;
	public float yPositionPortrait = 1f;
	public float xSizePortrait = 1f;
	public float ySizePortrait = 1f;
	public float xPositionLandScape = 1f;
	public float yPositionLandScape = 1f;
	public float xSizeLandScape = 1f;
	public float ySizeLandScape = 1f;
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	public string text;

	void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		// For example, a 960 by 540 screen gives a scale of 0.5 on both axes.
		float x = Screen.width / native_width;
		float y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(x, y, 1f));
	}

	void Update ()
	{
	}
}
