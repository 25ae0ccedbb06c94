/*
 * Shows Controller.score in a box scaled from 1920×1080 design units. The displayed number counts
 * up toward the real score instead of jumping to it. In landscape, the box also slides in from
 * off-screen left after Start. Update runs both animations every frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Info_Score : MonoBehaviour {
	
	
	public float native_width; 
	public float native_height;
	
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
	
	/// <summary>
	/// The value now on screen; it starts at 0 and only follows Controller.score gradually.
	/// </summary>
	public float textCount;
	
	public float start_x;
	/// <summary>
	/// Set to 3000 here, but Start replaces it with -2000 before it is used.
	/// </summary>
	public float disabled_x;
	
	public ScoreTable_Info_Score() {
		this.native_width = 1920;
		this.native_height = 1080;
		this.xPositionPortrait = 1;
		this.yPositionPortrait = 1;
		this.xSizePortrait = 1;
		this.ySizePortrait = 1;
		this.xPositionLandScape = 1;
		this.yPositionLandScape = 1;
		this.xSizeLandScape = 1;
		this.ySizeLandScape = 1;
		this.depth = 1 ;
		this.disabled_x = 3000;
	}
	/// <summary>
	/// Saves the inspector landscape x as the target and places the box at -2000 to start the
	/// slide-in.
	/// </summary>
	public virtual void  Start (){
		start_x = xPositionLandScape;
		disabled_x = - 2000;
		xPositionLandScape = disabled_x;
	}
	public virtual void  OnGUI (){
		
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0),Quaternion.identity, new Vector3(rx, ry, 1)); 
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
			GUI.Box(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1);
		
		else
			GUI.Box(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1);
	}
	public virtual void  Update (){
		// A gap of more than 1000 is cut to 800, so the count-up lasts at most about 800 / 300 ≈
		// 2.7 seconds. For a score of 10000 the display starts at 9200.
		if (!(textCount >= Controller.score - 1000))
			textCount = Controller.score - 800;
		
		if (!(textCount >= Controller.score))
			textCount = textCount + 300 * Time.deltaTime;
		// Corrects the overshoot of the last step, and snaps down at once if the score falls below
		// the display.
		if (!(textCount <= Controller.score))
			textCount = Controller.score;
		text = textCount.ToString("F0");
		// Moves 4000 units per second until it reaches start_x; only the landscape rect slides.
		if(!(xPositionLandScape >= start_x)) xPositionLandScape = xPositionLandScape + 4000 * Time.deltaTime;
		else xPositionLandScape = start_x;
	}
	public virtual void  Main (){
	}
}
