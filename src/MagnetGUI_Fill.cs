/*
 * Draws a scaled magnet button and times the magnet by growing ySizePortrait toward zero each
 * frame. Start spawns a star and sets Controller.magnet. Once a height passes -1, the object
 * destroys its parent, spawns the star again, destroys itself and clears Controller.magnet. The
 * magnet field makes that end sequence run only once.
 */
using UnityEngine;

[System.Serializable]
public class MagnetGUI_Fill : MonoBehaviour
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
	
// Magnet check
	public bool magnet = true;
	
// Instantiate the magnet star
	public GameObject magnetGUI_Star;	

// Startup
	public void Start ()
	{
		// Instatntiate
		Instantiate(magnetGUI_Star);
		
		// Connect the controller
		Controller.magnet = true;	
	}
	
	public void Update ()
	{
		
		// Grows 4 units per second, so a starting height of -40 ends the magnet after about 10
		// seconds.
		ySizePortrait = ySizePortrait + (0.2f * 20 * Time.deltaTime);
		
		if (ySizePortrait > -1 && magnet == true)
		{
			magnet = false;			
			
			Destroy(transform.parent.gameObject);
			
			MagnetEnd();
		}	
		
		
		// Landscape
		
		if (ySizeLandScape > -1 && magnet == true)
		{
			magnet = false;			
			
			Destroy(transform.parent.gameObject);
			
			MagnetEnd();
		}			
	}
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, so the star and the cleared flag still happen
	/// in this call.
	/// </summary>
	public void MagnetEnd()
	{
		Instantiate(magnetGUI_Star);
		Destroy(this.gameObject);	
		Controller.magnet = false;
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
		
		GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(gui_ratio_x, gui_ratio_y, 1)); 
		
		// LANDSCAPE
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{	
			if (GUI.Button (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1))
			{			
				// A tap sends Button to components on this same object; if none receives it,
				// nothing happens.
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}	
		}
		
		else
		{
			// PORTRAIT
			if (GUI.Button (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1))
			{			
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}	
		}		
	}	
}
