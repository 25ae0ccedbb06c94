/*
 * Adds to the shared Controller.distance from the player's current speed while play is on and the
 * player has not crashed. The total is shown as a button label, and a click forwards a Button
 * message to other components on this object.
 */
using UnityEngine;

public class GamePlay_Info_Distance : MonoBehaviour 
{
	
	// Screen Resolution
	public float native_width		= 1920;
	public float native_height		= 1080;

	public float xPositionPortrait 	= 1; // x % Position
	public float yPositionPortrait 	= 1; // y % Position
	public float xSizePortrait 		= 1; // x Size %
	public float ySizePortrait 		= 1; // y Size %
	
	public float xPositionLandScape = 1; // x % Position
	public float yPositionLandScape	= 1; // y % Position
	public float xSizeLandScape 	= 1; // x Size %
	public float ySizeLandScape 	= 1; // y Size %
	
	public GUISkin guiSkin; // GUI Skin
	public GUIStyle style_1; // GUI Style
	
	public int depth = 1;
	
	public string text;
	
	/************************************/
	void OnGUI()
	{
		GUI.depth	= depth;
		GUI.skin	= guiSkin;
		
		// Screen Resolution
		float w = Screen.width / native_width;
		float h = Screen.height / native_height;		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(w, h, 1));	

		// Landscape
		if (Screen.width==800||Screen.orientation==ScreenOrientation.LandscapeRight||Screen.orientation==ScreenOrientation.LandscapeRight||Screen.orientation==ScreenOrientation.LandscapeLeft)
		{
			// SendMessage targets this same GameObject. DontRequireReceiver makes a click harmless
			// when no component has a Button method.
			if (GUI.Button(new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),text,style_1))SendMessage("Button",SendMessageOptions.DontRequireReceiver);
		}
		// Portrait
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait),text,style_1))SendMessage("Button",SendMessageOptions.DontRequireReceiver);
		}
	
	}
	
	
	/************************************/
	void Update()
	{
		if (Controller.canPlay==true && Player_Handle.crashed==false)
		{
			// Adds half of speed times frame time. For example, at speed_actual 40 for one second,
			// distance grows by 20.
			Controller.distance+=Player_Handle.speed_actual/2*Time.deltaTime;
		}			
		// Formatted every frame with one decimal, e.g. 12.34 shows as 12.3. The label still
		// refreshes while paused or crashed.
		text=Controller.distance.ToString("F1");
	}
}
