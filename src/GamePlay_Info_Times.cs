/*
 * Shows Controller's times value, prefixed with "X", on a GUI button scaled from a 1920 by 1080
 * design layout. It chooses the landscape or portrait rectangle from the screen orientation. A
 * click is passed on as a "Button" message to this GameObject.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay_Info_Times : MonoBehaviour 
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
	
	public string text;
	public GamePlay_Info_Times()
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
	}
	
	public virtual void Start()
	{
		// Start fills the text with the score, but Update replaces it with the times value before
		// the first OnGUI draws, since Unity runs Update ahead of OnGUI in each frame.
		text = Controller.score.ToString("F0");
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float h = Screen.width / native_width;
		float v = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(h, v, 1));
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1))
			{
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
			{
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public virtual void Update()
	{
		// F0 drops the decimal places, so a times value of 3 reads "X3".
		text = "X" + Controller.times.ToString("F0");
	}
	
	public virtual void Main()
	{
	}
}
