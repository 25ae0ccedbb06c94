// C# file
using System;
using UnityEngine;

/// <summary>
/// Draws a back button laid out on a 1920x1080 design and stretched to the screen. In landscape it
/// is always drawn. In portrait it is drawn only while buttonActive is true. A click or the Escape
/// key calls Button. Button plays a sound and loads the scene whose build index is one below the
/// current one, unless Controller.showingQuestion is set.
/// </summary>
[Serializable]
public class Selection_Button_Back_GUI : MonoBehaviour {
	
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
	public bool buttonActive = true;
	public GameObject loading;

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
				this.Button();
			}
		}else{
			if(buttonActive == true)
			{
			 	if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1)) {
					this.Button();
				}
			}
		}
	}

	public virtual void Button ()
	{
		audio.Play();
		
		// With the button inactive, the player selection is reset to 1 before leaving.
		if (!buttonActive) {
			Player_Selection_Holder.player = 1;	
		}
		
		if (!(Controller.showingQuestion)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
	
	public virtual void Update ()
	{
		// Escape is handled in both orientations, even while buttonActive is false.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			this.Button();
		}
	}
	
	public virtual void Main ()
	{
	}
}
