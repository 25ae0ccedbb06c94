/*
 * Draws one image-only button that moves the shared tee index Player_Selection_Tee_Texture.tee up
 * by one. The button is laid out in a 1920x1080 reference space, with separate portrait and
 * landscape rectangles. Update hides the button once the index reaches objectQTY. Button repeats
 * that bound and also checks Controller.showingQuestion, so clicks never push the index past
 * objectQTY.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Right_Tee : MonoBehaviour
{

	public float native_width = 1920;
	public float native_height = 1080;
	
	// Set the params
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
	public bool buttonActive = true;
	

	public int objectQTY = 1;

	
	
	void OnGUI()
	{
		
		
		GUI.depth = depth;
		GUI.skin = guiSkin;
	
		float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
     
        GUI.matrix = Matrix4x4.TRS(new Vector3(0,0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// LandScape
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight )
		{
			if (buttonActive == true)
			{
				if (GUI.Button (new Rect (xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),string.Empty, style_1 ))
				{
					Button();
				}
			}
		}	
		// Portrait
		else if (buttonActive == true)
		{
			if (GUI.Button (new Rect (xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), string.Empty, style_1 ))
			{
				Button();
			}
		}
	}
	
	
	
	void Update()
	{
		// Together the two tests set buttonActive to exactly tee < objectQTY: with objectQTY 25,
		// tee 24 shows the button and tee 25 hides it on the next frame.
		if (Player_Selection_Tee_Texture.tee < objectQTY)
		{
			buttonActive =  true;
		}
		if (Player_Selection_Tee_Texture.tee > objectQTY - 1)
		{
			buttonActive = false;
		}
	}
	
	
	
	void Button()
	{
		// Because OnGUI can run several times before Update, this bound stops the index from
		// passing objectQTY in the meantime.
		if (Controller.showingQuestion == false && Player_Selection_Tee_Texture.tee < objectQTY)
		{
			Player_Selection_Tee_Texture.tee++;
			audio.Play();
		}
	}
}
