/*
 * Shows Controller.highspeed in a scaled IMGUI box as a count-up that starts at most 800 below the
 * value and climbs 300 per second. Unlike the other score boxes here, it has no Start and does not
 * slide; it draws at its inspector rects from the first frame.
 */
using UnityEngine;

public class ScoreTable_Info_HighSpeed : MonoBehaviour {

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
    public int depth=1;
    public string text;
	public float textCount;

    void OnGUI()
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;
		
		float widthRatio = Screen.width / native_width;
		float heightRatio = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(widthRatio, heightRatio, 1));

		
		if(Screen.width==800 || Screen.orientation==ScreenOrientation.LandscapeLeft || Screen.orientation==ScreenOrientation.LandscapeLeft || Screen.orientation==ScreenOrientation.LandscapeRight)
			GUI.Box(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape),text, style_1);
		else
			GUI.Box(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait),text, style_1);
		
    }
	
	void Update ()
    {	
		// With highspeed 120 and textCount 0 there is no jump, since 0 is not below -880, and the
		// count reaches 120 after 0.4 s.
		if(textCount<Controller.highspeed-1000)
			textCount=Controller.highspeed-800;
		
		if(textCount<Controller.highspeed)
			textCount+=300*Time.deltaTime;
		// Pins the count to the target once a step overshoots, or when highspeed drops below the
		// count.
		if(textCount>Controller.highspeed)
			textCount=Controller.highspeed;
			
		text = textCount.ToString("F0");
    }
}
