/*
 * Draws a continue button that shows only while the tee currently selected in
 * Player_Selection_Tee_Texture is owned, that is, while its tee_NN flag is 1. On a click it plays
 * this object's sound and, after a short delay, instantiates the loading object. Update copies the
 * ownership flag into buttonActive every frame, the opposite sense to the buy button, so a tee
 * flagged 0 gets the buy button and a tee flagged 1 gets this one. OnGUI uses the same 1920x1080
 * reference scaling and orientation test as the other selection buttons.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Selection_Tee_Button_Next : MonoBehaviour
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
	
	/// <summary>
	/// Object cloned by Button; each click creates a new copy.
	/// </summary>
	public GameObject loading;
	
	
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
					// StartCoroutine is required because Button yields; a plain Button() call
					// would only create the iterator and run none of its body.
					StartCoroutine(Button());
				}
			}
		}	
		// Portrait
		else
		{
			if (buttonActive == true)
			{
				if (GUI.Button (new Rect (xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), string.Empty, style_1 ))
				{
					StartCoroutine(Button());
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Same flag lookup as the buy button's Update, but with the opposite effect: flag 1 sets
	/// buttonActive true and shows this button, and flag 0 hides it. Other flag values, or indexes
	/// outside 1 to 25, leave it unchanged.
	/// </summary>
	void Update()
	{
		// tee 1
		if (Player_Selection_Tee_Texture.tee == 1)
		{
			// Tee 1 counts as owned only when tee_01 is 1; with tee_01 at 0 this button stays
			// hidden for the first tee.
			if (Player_Selection_Tee_Texture.tee_01 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_01 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 2
		if (Player_Selection_Tee_Texture.tee == 2)
		{
			if (Player_Selection_Tee_Texture.tee_02 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_02 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 3
		if (Player_Selection_Tee_Texture.tee == 3)
		{
			if (Player_Selection_Tee_Texture.tee_03 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_03 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 4
		if (Player_Selection_Tee_Texture.tee == 4)
		{
			if (Player_Selection_Tee_Texture.tee_04 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_04 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 5
		if (Player_Selection_Tee_Texture.tee == 5)
		{
			if (Player_Selection_Tee_Texture.tee_05 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_05 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 6
		if (Player_Selection_Tee_Texture.tee == 6)
		{
			if (Player_Selection_Tee_Texture.tee_06 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_06 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 7
		if (Player_Selection_Tee_Texture.tee == 7)
		{
			if (Player_Selection_Tee_Texture.tee_07 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_07 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 8
		if (Player_Selection_Tee_Texture.tee == 8)
		{
			if (Player_Selection_Tee_Texture.tee_08 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_08 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 9
		if (Player_Selection_Tee_Texture.tee == 9)
		{
			if (Player_Selection_Tee_Texture.tee_09 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_09 == 0)
			{
				buttonActive = false;
			}
		}
		// tee 10
		if (Player_Selection_Tee_Texture.tee == 10)
		{
			if (Player_Selection_Tee_Texture.tee_10 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_10 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 11
		if (Player_Selection_Tee_Texture.tee == 11)
		{
			if (Player_Selection_Tee_Texture.tee_11 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_11 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 12
		if (Player_Selection_Tee_Texture.tee == 12)
		{
			if (Player_Selection_Tee_Texture.tee_12 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_12 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 13
		if (Player_Selection_Tee_Texture.tee == 13)
		{
			if (Player_Selection_Tee_Texture.tee_13 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_13 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 14
		if (Player_Selection_Tee_Texture.tee == 14)
		{
			if (Player_Selection_Tee_Texture.tee_14 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_14 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 15
		if (Player_Selection_Tee_Texture.tee == 15)
		{
			if (Player_Selection_Tee_Texture.tee_15 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_15 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 16
		if (Player_Selection_Tee_Texture.tee == 16)
		{
			if (Player_Selection_Tee_Texture.tee_16 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_16 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 17
		if (Player_Selection_Tee_Texture.tee == 17)
		{
			if (Player_Selection_Tee_Texture.tee_17 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_17 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 18
		if (Player_Selection_Tee_Texture.tee == 18)
		{
			if (Player_Selection_Tee_Texture.tee_18 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_18 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 19
		if (Player_Selection_Tee_Texture.tee == 19)
		{
			if (Player_Selection_Tee_Texture.tee_19 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_19 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 20
		if (Player_Selection_Tee_Texture.tee == 20)
		{
			if (Player_Selection_Tee_Texture.tee_20 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_20 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 21
		if (Player_Selection_Tee_Texture.tee == 21)
		{
			if (Player_Selection_Tee_Texture.tee_21 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_21 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 22
		if (Player_Selection_Tee_Texture.tee == 22)
		{
			if (Player_Selection_Tee_Texture.tee_22 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_22 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 23
		if (Player_Selection_Tee_Texture.tee == 23)
		{
			if (Player_Selection_Tee_Texture.tee_23 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_23 == 0)
			{
				buttonActive = false;
			}
		}
	
		// tee 24
		if (Player_Selection_Tee_Texture.tee == 24)
		{
			if (Player_Selection_Tee_Texture.tee_24 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_24 == 0)
			{
				buttonActive = false;
			}
		}
		
		// tee 25
		if (Player_Selection_Tee_Texture.tee == 25)
		{
			if (Player_Selection_Tee_Texture.tee_25 == 1)
			{
				buttonActive = true;
			}
			if (Player_Selection_Tee_Texture.tee_25 == 0)
			{
				buttonActive = false;
			}
		}
	}

	
	/// <summary>
	/// Runs as a coroutine across frames: the sound starts at once and the loading object is
	/// created about 0.1 s later. A second click inside that window starts a second coroutine and
	/// so makes a second copy.
	/// </summary>
	IEnumerator Button()
	{
		audio.Play();
		
		// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the instantiation below
		// does not happen.
		yield return new WaitForSeconds(0.1f);
		
		// Instantiate clones loading with its own stored position and rotation; the returned copy
		// is not kept in a variable.
		Instantiate (loading);
	}
	
}
