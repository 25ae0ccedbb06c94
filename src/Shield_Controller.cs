/*
 * Times the shield with a static portrait height that grows while Controller.canPlay is true, and
 * draws it as a button scaled from a 1920 by 1080 layout. Start sets that height to -106 and
 * spawns a star. When it passes -1 while the static shield flag is set, Shield_End clears the
 * flag, spawns the star again and destroys the parent object. The shield pickup sets the flag.
 */
using UnityEngine;

[System.Serializable]
public class Shield_Controller : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;	
	
	// Portrait
	public float xPositionPortrait = 1f;
	public float yPositionPortrait = 1f;	
	public float xSizePortrait = 1f;
	
	// LandScape
	public float xPositionLandScape = 1f;
	public float yPositionLandScape = 1f;	
	public float xSizeLandScape = 1f;
	
	// Objects
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;	
	
// Shield check
	public static float ySizePortrait = -40;
	public static float ySizeLandScape = -300;
	/// <summary>
	/// Static, so pickups and this controller read one flag, and a second pickup stays out while it
	/// is set.
	/// </summary>
	public static bool shield;
	public GameObject shield_star;
	
// Find the player
	public GameObject player;

// Startup
	public void Start ()
	{
		// Position
		ySizePortrait = -106;
		
		// Instatntiate
		Instantiate(shield_star);
		
		// Find the player
		player = GameObject.Find("Player");
	}
	
// Update
	public void Update ()
	{
		
		if(Controller.canPlay == true)
		{
			// Rises 8 units per second, so from -106 the shield lasts about 13 seconds of play.
			ySizePortrait = ySizePortrait + (0.2f * 40 * Time.deltaTime);
			
			if (ySizePortrait > -1 && shield == true)
			{
				shield = false;	
				
				Shield_End();
			}		
		}
	}
	
	public void Shield_End()
	{
		// Shield_End clears the flag itself, so calling it directly ends the shield the same way.
		shield = false;	
		Instantiate(shield_star);	
		Destroy(transform.parent.gameObject);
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
