// C# file
using System;
using UnityEngine;

/// <summary>
/// Draws one styled button with no click action, laid out on a 1920x1080 design and stretched to
/// the screen. Only the portrait x moves. Start parks it at -1600. After that it slides right at
/// 10000 units per second while the static show flag is true, and left at 20000 while it is false.
/// It never passes its configured x.
/// </summary>
[Serializable]
public class GamePlay_Diamonds : MonoBehaviour {
	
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
	[NonSerialized]
	public static bool show;
	
	public virtual void Start ()
	{
		// The configured portrait x is the slide's end point.
		start_x = xPositionPortrait;
		xPositionPortrait = -1600;
	}

	public virtual void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
			float scalex = (Screen.width / native_width);
			float scaley = (Screen.height / native_height);
			GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity,new Vector3(scalex, scaley, 1));
		
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape 
		 	|| Screen.orientation == ScreenOrientation.LandscapeLeft 
		  	|| Screen.orientation == ScreenOrientation.LandscapeRight)		
		{	
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1)) {
				
			}
		}else{
		 	if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1)) {
				
			}
		}
	}

	public virtual void Update ()
	{
		if (show == true) {
			if (xPositionPortrait < start_x) {
				// From -1600 to a start_x of 200 takes 1800 / 10000 = 0.18 s of scaled time.
				xPositionPortrait += 10000 * Time.deltaTime;
			}
		} else {
			// Hiding stops once x is at or below -2000. The last step may overshoot, because the
			// left side is not clamped.
			if (xPositionPortrait > -2000) {
				xPositionPortrait -= 20000 * Time.deltaTime;	
			}
		}
		
		// Clamps the right side in both branches, so a large frame step never leaves the panel
		// past its end point.
		if (xPositionPortrait > start_x) {
			xPositionPortrait = start_x;
		}
	}

	public virtual void Main ()
	{
	}
}
