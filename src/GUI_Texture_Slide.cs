// C# file
using System;
using UnityEngine;

/// <summary>
/// Draws one styled, textless button laid out on a 1920x1080 design and stretched to the real
/// screen, using the landscape or the portrait rectangle. In landscape the button starts off-screen
/// at x = -2000 and slides right every frame until it reaches its configured x. A click sends
/// "Button" to the other components on the same object, such as Button_Play, and does nothing if
/// none has that method.
/// </summary>
[Serializable]
public class GUI_Texture_Slide : MonoBehaviour {
	
	public float native_width = 1920;
	public float native_height = 1080;
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;	
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	public float start_x;
	public float disabled_x = 3000;
	private bool slide = true;
	
	public virtual void Start ()
	{
		if (slide == true) {
			// Keeps the configured landscape x as the slide's end point; only the landscape
			// rectangle slides.
			start_x = xPositionLandScape;
			disabled_x = -2000;
			xPositionLandScape = disabled_x;
		}
		
	}

	public virtual void Update ()
	{
		if (slide == true) {
			if (xPositionLandScape < start_x) {
				// Scaled time: from -2000 to a start_x of 100 takes 2100 / 4000 ≈ 0.53 s.
				xPositionLandScape += 4000 * Time.deltaTime;
			} else {
				// Snaps any overshoot from the last step back to the end point.
				xPositionLandScape = start_x;
			}
		}
	}

	public virtual void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
			// For example, a 1280-wide screen gives 1280 / 1920 ≈ 0.667, so design coordinates map
			// onto screen pixels.
			float scalex = (Screen.width / native_width);
			float scaley = (Screen.height / native_height);
			GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity,new Vector3(scalex, scaley, 1));
		
		// An 800-pixel-wide screen always uses the landscape layout, whatever the orientation.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape 
		 	|| Screen.orientation == ScreenOrientation.LandscapeLeft 
		  	|| Screen.orientation == ScreenOrientation.LandscapeRight)
		{	
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1)) {
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}else{
		 	if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1)) {
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public virtual void Main ()
	{
	}
}
