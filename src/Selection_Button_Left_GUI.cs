/*
 * Draws an image-only step-back button for the selection index Player_Selection_Holder.player. The
 * button is visible only while that index is 2 or more. A click, unless Controller.showingQuestion
 * is set, plays this object's AudioSource, lowers the index by one and stores it under the
 * PlayerPrefs key player. It then sends Instantiate_Player to the holder object found in Start.
 */
using UnityEngine;

public class  Selection_Button_Left_GUI : MonoBehaviour {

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
public bool buttonActive = true;
public GameObject player_selection_holder;


void Start (){
	player_selection_holder = GameObject.Find("player_selection_holder");
}


void OnGUI () {
	GUI.depth = depth;
	GUI.skin = guiSkin;

	float h = Screen.width/native_width;
	float v = Screen.height/native_height;
	GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(h, v, 1));

	if(buttonActive == true){
      	if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
      		if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1)){Button();}
      	} else {
      		if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1)){Button();}
      	}
      }
}


void Update () {
	// Together these make buttonActive true exactly when player is 2 or more. Example: player 2
	// shows the button, one click gives 1, and the next Update hides it.
	if(Player_Selection_Holder.player > 1){buttonActive = true;}
	if(Player_Selection_Holder.player < 2){buttonActive = false;}
}


void Button () {
	if((Controller.showingQuestion == false)&&(Player_Selection_Holder.player > 0)){
		audio.Play();
		Player_Selection_Holder.player --;
		PlayerPrefs.SetInt("player",Player_Selection_Holder.player);
		player_selection_holder.SendMessage("Instantiate_Player", SendMessageOptions.DontRequireReceiver);
	}
	return;
}
}
