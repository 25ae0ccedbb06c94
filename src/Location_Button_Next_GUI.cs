/*
 * Draws a GUI button with no text from a 1920 by 1080 design layout scaled to the screen. When
 * clicked, it sends a "Button" message to the components on this GameObject. Setting buttonActive
 * to false hides the button in both orientations, because it is checked before the orientation
 * choice.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_Next_GUI : MonoBehaviour 
{
	public float native_width;
	
	
	// Set this to the height you used when designing your GUI.
	public float native_height;
	
	
	// These setting will determine where the button is displayed.
	public float xPositionPortrait;
	
	public float yPositionPortrait;
	
	public float xSizePortrait;
	
	public float ySizePortrait;
	
	public float xPositionLandScape;
	
	public float yPositionLandScape;
	
	public float xSizeLandScape;
	
	public float ySizeLandScape;
	
	public GUISkin guiSkin;
	
	public GUIStyle style_1;
	
	public int depth;
	
	/// <summary>
	/// The button is shown and clickable only while this is true; the GUI matrix and skin are still
	/// set when it is false.
	/// </summary>
	public bool buttonActive;
	public Location_Button_Next_GUI()
	{
		native_width = 1920;
		native_height = 1080;
		xPositionPortrait = 1.0f;
		yPositionPortrait = 1.0f;
		xSizePortrait = 1.0f;
		ySizePortrait = 1.0f;
		xPositionLandScape = 1.0f;
		yPositionLandScape = 1.0f;
		xSizeLandScape = 1.0f;
		ySizeLandScape = 1.0f;
		depth = 1;
		buttonActive = true;
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		// For example, a 3840 pixel wide screen gives a factor of 2, doubling every rectangle
		// width.
		float h = Screen.width / native_width;
		float v = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(h, v, 1));
		if (buttonActive == true)
		{
			// Screens exactly 800 pixels wide take the landscape rectangle whatever their
			// orientation.
			if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
			{
				if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
				{
					SendMessage("Button", SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
				{
					SendMessage("Button", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
