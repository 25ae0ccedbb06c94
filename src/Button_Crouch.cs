/*
 * Draws an orientation-dependent repeat button and also listens for the S key. Either input starts
 * a coroutine that, when play is allowed, sends Crouch to the object named Player and then blocks
 * further crouches for 0.2 seconds. canAct is the lock shared by the GUI path and the keyboard
 * path.
 */
using UnityEngine;
using System.Collections;

public class Button_Crouch : MonoBehaviour 
{	
	public float native_width		=1920;
	public float native_height		= 1080;

	public float xPositionPortrait 	= 1; // x % Position
	public float yPositionPortrait 	= 1; // y % Position
	public float xSizePortrait 		= 1; // x Size %
	public float ySizePortrait 		= 1; // y Size %
	
	public float xPositionLandScape = 1; // x % Position
	public float yPositionLandScape	= 1; // y % Position
	public float xSizeLandScape 	= 1; // x Size %
	public float ySizeLandScape 	= 1; // y Size %
	
	public GameObject player;
	public bool canAct=true;	
	public GUISkin guiSkin; // GUI Skin
	public GUIStyle style_1; // GUI Style
			
	public  int depth = 1;
	
	void Start()
	{
		player=GameObject.Find("Player");
	}
	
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
			if ( GUI.RepeatButton(new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),"",style_1))
			{
				// Holding the button starts a coroutine on each GUI event. The coroutine runs up
				// to its first yield at once, so only the first call passes canAct and the rest
				// exit.
				StartCoroutine(Button());				
			}			
		}
		// Portrait
		else
		if ( GUI.RepeatButton(new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait),"",style_1))
		{
			StartCoroutine(Button());			
		}		
	}	
	
	IEnumerator Button()
	{
		
		if (Controller.canPlay==true && canAct==true)
		{
			canAct=false;
			// With DontRequireReceiver, nothing happens and no error is raised if no component on
			// player has a Crouch method.
			player.SendMessage("Crouch",SendMessageOptions.DontRequireReceiver);		
			yield return new WaitForSeconds(0.2f);				
			canAct=true;
		}		

	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.S)){StartCoroutine(Button());}			
	}	

}
