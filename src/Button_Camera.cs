/*
 * Draws an on-screen button that toggles between two cameras, placed by a landscape or portrait
 * layout and scaled from a 1920 by 1080 design size. Switching to the second camera spawns the pov
 * object, and switching back removes it. A crash while on the second camera forces one switch
 * back.
 */
using UnityEngine;

public class Button_Camera : MonoBehaviour {
	
public int cam = 1;
public Camera cam01;
public Camera  cam02;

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

public GameObject pov;
public bool crashed;

void Start () {

	//Enable Main Camera
	cam = 1;

	cam01.enabled = true;
	cam02.enabled = false;

}

void OnGUI(){

	GUI.depth = depth;
	GUI.skin = guiSkin;
	
	// Screen size over design size, e.g. 960 wide over 1920 gives 0.5, so every rectangle below is
	// drawn at half width.
	float scaleX = Screen.width / native_width;
	float scaleY = Screen.height / native_height;
	
	GUI.matrix=Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(scaleX, scaleY, 1) );
		
if(Controller.canPlay == true)
{

if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || 
Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeRight)
{
	//LandScape
	if(GUI.Button (new Rect(xPositionLandScape, yPositionLandScape,
	xSizeLandScape,ySizeLandScape), "", style_1)){Button();}
			
}
else{
	//Portrait
	if(GUI.Button (new Rect(xPositionPortrait, yPositionPortrait, 
	xSizePortrait,ySizePortrait), "", style_1)){Button();}
}
}
		
}

void Update(){

// The crashed field makes this fire once per crash, so Button is not toggled back on every frame.
if(Player_Handle.crashed == true && cam == 2  && crashed == false)
{
	
	crashed = true;
	Button();
}
}

public void Button () { 

print("YES");

if (cam == 1)
{
		
	cam = 2;

	cam01.enabled = false;
	cam02.enabled = true;

	Instantiate(pov);
}
		
else
{
		
	cam = 1;

	cam01.enabled = true;
	cam02.enabled = false;

		// Finds the spawned copy by Unity's default clone name, so the pov prefab must be named
		// POV.
		Destroy(GameObject.Find("POV(Clone)"));
}

}
}
