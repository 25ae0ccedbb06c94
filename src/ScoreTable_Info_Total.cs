/*
 * Works out the final run total a moment after the scene starts, then counts it up on screen.
 * After 0.2 seconds, Start sums score, distance and the two diamond multipliers into
 * Controller.total, adds it to Controller.totalAmount, and saves a new record to PlayerPrefs if it
 * beats the old one. After another 0.2 seconds it sets can_count, which lets Update start
 * counting. The box slides in from the left in landscape, as the other score labels do.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreTable_Info_Total : MonoBehaviour {
	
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
	/// Static, so every instance shares one displayed value; Start resets it to 0.
	/// </summary>
	static public float textCount;
	/// <summary>
	/// Stays false until Start's second delay ends, which keeps Update from counting toward a total
	/// not yet computed.
	/// </summary>
	public bool can_count;

	public float start_x;
	public float disabled_x; 
	
	public ScoreTable_Info_Total() {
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
	/// <summary>
	/// Runs as a coroutine, so the code after each yield runs in a later frame, 0.2 seconds after
	/// the previous step.
	/// </summary>
	public virtual IEnumerator  Start (){
		
		start_x = xPositionLandScape;
		disabled_x = - 2000;
		xPositionLandScape = disabled_x;
		textCount = 0;
		yield return new WaitForSeconds(0.2f);
		// Done after the first delay; both diamond values are added directly, on top of score and
		// distance.
		Controller.total = Controller.score + Controller.distance + GamePlay_Info_Diamond_Yellow.diamond_yellow_multi + GamePlay_Info_Diamond_Red.diamond_red_multi;
		// Adds to the running sum each time this Start runs, so each results screen adds its total
		// once.
		Controller.totalAmount = Controller.totalAmount + Controller.total;
		// Only a strictly higher total is saved; the int cast drops any fraction before the value
		// goes into PlayerPrefs under "Record".
		if (!(Controller.total <= Controller.record)) {
			Controller.record = (int)Controller.total;
			PlayerPrefs.SetInt("Record", Controller.record);			
		}
		yield return new WaitForSeconds(0.2f);
		can_count = true;
	}
	public virtual void  Update (){
		// The text is set before counting, so the screen shows the value from the previous frame.
		text = textCount.ToString("F0");
		if (can_count == true) {
			// Starts 800 below the total and rises 200 per second: a total of 3000 starts at 2200
			// and is reached after about 4 seconds.
			if (!(textCount >= Controller.total - 800))
				textCount = Controller.total - 800;
			
			if ((!(textCount >= Controller.total)))
				textCount = textCount + 200 * Time.deltaTime;
			// Clamps the overshoot and stops the parent's AudioSource, so this object needs a
			// parent with an AudioSource.
			if ((!(textCount <= Controller.total))) {
				textCount = Controller.total;
				transform.parent.audio.Stop();
				textCount = Controller.total;
				textCount = Controller.total;
			}
		}
		
		// Slides at 4000 units per second to start_x; only the landscape rect moves.
		if(!(xPositionLandScape >= start_x)) xPositionLandScape = xPositionLandScape + 4000 * Time.deltaTime;
		else xPositionLandScape = start_x;
	}
	public virtual void  Main (){
	}
}
