/*
 * Draws the red diamond count as a GUI button laid out for a 1920x1080 design and scaled to the
 * real screen. Add_Diamond, reached by SendMessage from the pickup, bumps the static count and
 * raises GamePlay_Diamonds.show for 1.6 seconds. Update slides the portrait label in from the left
 * while show is set and back out otherwise.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GamePlay_Info_Diamond_Red : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;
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
	public float start_x;
	/// <summary>
	/// Both counters are static, so they are shared by every instance and readable from other
	/// scripts.
	/// </summary>
	public static int diamond_red = 1;
	public static int diamond_red_multi = 1;
	
	public virtual void Start()
	{
		// The count restarts at zero each time an instance starts.
		diamond_red = 0;
		// The inspector x becomes the resting position, and the label then starts off screen at
		// -1600.
		start_x = xPositionPortrait;
		xPositionPortrait = -1600;
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		// For example, a screen 960 pixels wide gives a scale of 0.5, so design coordinates map
		// onto the real screen.
		float x = Screen.width / native_width;
		float y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(x, y, 1));
		// A width of 800 or any landscape orientation selects the landscape rectangle, which does
		// not slide.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1))
			{
			}
		}
		else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
		{
		}
	}
	
	public virtual void Update()
	{
		// The derived value is the count times 300, so 3 diamonds give 900.
		diamond_red_multi = diamond_red * 300;
		text = diamond_red.ToString("F0");
		if (GamePlay_Diamonds.show == true)
		{
			if (xPositionPortrait < start_x)
			{
				// The label slides in at 10000 units per second and out at 20000 until it is below
				// -2000.
				xPositionPortrait += 10000 * Time.deltaTime;
			}
		}
		else if (xPositionPortrait > -2000)
		{
			xPositionPortrait -= 20000 * Time.deltaTime;
		}
		// This clamp stops the slide-in from overshooting the resting position in the frame it
		// arrives.
		if (xPositionPortrait > start_x)
		{
			xPositionPortrait = start_x;
		}
	}
	
	public virtual IEnumerator Add_Diamond()
	{
		diamond_red++;
		GamePlay_Diamonds.show = true;
		// Calls that overlap each clear the flag when their own wait ends, so an earlier call can
		// hide the label before a later one's 1.6 seconds have passed.
		yield return new WaitForSeconds(1.6f);
		GamePlay_Diamonds.show = false;
	}
	
}
