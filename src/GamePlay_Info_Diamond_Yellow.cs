/*
 * Shows the static diamond_yellow count as button text, scaled from a 1920 by 1080 layout to the
 * screen. The portrait copy slides in from off screen while GamePlay_Diamonds.show is true and
 * slides back out when it is false. Add_Diamond raises the count and holds show for 1.6 seconds,
 * which drives that slide.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GamePlay_Info_Diamond_Yellow : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;	
	
	// Portrait
	public float xPositionPortrait = 1f;
	public float yPositionPortrait = 1f;	
	public float xSizePortrait = 1f;
	public float ySizePortrait = 1f;
	
	// LandScape
	public float xPositionLandScape = 1f;
	public float yPositionLandScape = 1f;	
	public float xSizeLandScape = 1f;
	public float ySizeLandScape = 1f;	
	
	// Objects
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;	
	
	public static int diamond_yellow = 1;
	public static int diamond_yellow_multi = 1;
	
	// String
	public string text;
	
	public float start_x;
	
	public void Start ()
	{
		diamond_yellow = 0;
		// The inspector x is kept as the resting place on screen, then the portrait button is
		// parked off to the left.
		start_x = xPositionPortrait;		
		xPositionPortrait = -1600f;
	}
	
	// Any GUI
	public void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;	
		
		float gui_ratio_x;
		float gui_ratio_y;
		
		gui_ratio_x = Screen.width/native_width;
		gui_ratio_y = Screen.height/native_height;
		
		// GUI coordinates after this are in 1920 by 1080 units; on a 960 by 540 screen both ratios
		// are 0.5.
		GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(gui_ratio_x, gui_ratio_y, 1)); 
		
		// LANDSCAPE
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{	
			if (GUI.Button (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1))
			{			
			}	
		}
		
		else
		{
			// PORTRAIT
			if (GUI.Button (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
			{			
			}	
		}		
	}
	
	public void Update ()
	{
		
		diamond_yellow_multi = diamond_yellow*100;
		
		text = diamond_yellow.ToString("F0");
		
		if(GamePlay_Diamonds.show == true)
		{
			if(xPositionPortrait < start_x)
			{
				// Slides right at 10000 units per second; the clamp below stops it exactly at
				// start_x.
				xPositionPortrait = xPositionPortrait + (10000 * Time.deltaTime);
			}
		}
		else
		{
			if(xPositionPortrait > -2000)
			{
				// Slides out twice as fast and stops once x reaches -2000 or less, possibly a
				// little past it.
				xPositionPortrait = xPositionPortrait - (20000 * Time.deltaTime);
			}
		}
		
		if(xPositionPortrait > start_x)
		{
			xPositionPortrait = start_x;
		}
	}
	
	public IEnumerator Add_Diamond ()
	{
		diamond_yellow = diamond_yellow + 1;
		
		GamePlay_Diamonds.show = true;
		yield return new WaitForSeconds(1.6f); 		
		
		GamePlay_Diamonds.show = false;
	}
}
