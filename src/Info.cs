/*
 * Draws a GUI button with no text. When Controller.canPlay is false, after 0.2 seconds it creates
 * one of three prefabs in rotation and removes itself. A left mouse press removes it at any time.
 * The static info_img counter keeps its place across instances and scene loads, so each new
 * instance shows the next image in the cycle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Info : MonoBehaviour 
{
	public float native_width;
	
	
	// Set this to the height you used when designing your GUI.
	public float native_height;
	
	
	// These setting will determine where the button is displayed.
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
	
	public float start_x;
	
	public bool start;
	
	public GameObject go;
	
	public GameObject info_gettreasure;
	
	public GameObject info_img_01;
	
	public GameObject info_img_02;
	
	public GameObject info_img_03;
	/// <summary>
	/// This picks which image the next qualifying Start creates, cycling 1, 2, 3, 1. A value
	/// outside 1 to 3 creates nothing, and the counter then moves on.
	/// </summary>
	[System.NonSerializedAttribute]
	public static int info_img = 1;
	public Info()
	{
		native_width = 1920;
		native_height = 1080;
		xPositionPortrait = 1.0f;
		yPositionPortrait = 1.0f;
		xSizePortrait = 1.0f;
		ySizePortrait = 1.0f;
		xPositionLandScape = 1.0f;
		yPositionLandScape = 1.0f;
		xSizeLandScape = 1.0f;
		ySizeLandScape = 1.0f;
		depth = 1;
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.2f);
		if (!Controller.canPlay)
		{
			if (info_img == 1)
			{
				Instantiate(info_img_01);
			}
			if (info_img == 2)
			{
				Instantiate(info_img_02);
			}
			if (info_img == 3)
			{
				Instantiate(info_img_03);
			}
			info_img++;
			// Wraps after the third image: 3 is incremented to 4 here and reset to 1.
			if (info_img >= 4)
			{
				info_img = 1;
			}
			Destroy(gameObject);
		}
	}
	
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// A press during the 0.2 second wait also destroys the object before Start can create
			// an image.
			Destroy(gameObject);
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float h = Screen.width / native_width;
		float v = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(h, v, 1));
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
			{
			}
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
			{
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
