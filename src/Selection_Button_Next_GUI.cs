/*
 * Draws an image-only continue button that is shown only while the entry selected by
 * Player_Selection_Holder.player is marked owned. Update copies that entry's flag into
 * buttonActive every frame, using the same lookup as the purchase button but with the opposite
 * visibility. So for a flag of 0 or 1, exactly one of the two buttons is drawn. A click starts the
 * Button coroutine, which plays this object's AudioSource and a tenth of a second later clones the
 * loading object.
 */
using UnityEngine;
using System.Collections;

public class  Selection_Button_Next_GUI : MonoBehaviour {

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
/// <summary>
/// Object cloned by Button. No position, rotation or parent is passed, so the clone keeps the
/// original's transform values.
/// </summary>
public GameObject loading;


void OnGUI () {
	GUI.depth = depth;
	GUI.skin = guiSkin;

	float h = Screen.width/native_width;
	float v = Screen.height/native_height;
	GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(h, v, 1));
	
      	// Here the orientation is tested before buttonActive, but the result is the same: nothing
      	// is drawn while buttonActive is false.
      	if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
      		// Each completed click starts its own coroutine, so two clicks within 0.1 seconds
      		// produce two clones of loading.
      		if(buttonActive == true){if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1)){StartCoroutine(Button());}}
      	} else {
      		if(buttonActive == true){if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1)){StartCoroutine(Button());}}
      	}
}


/// <summary>
/// For player 1 to 22, the matching player_NN flag sets buttonActive: 1 gives true and 0 gives
/// false. Other flag values or player numbers keep the previous value, which starts as true.
/// Example: player 3 with player_03 = 1 shows the button.
/// </summary>
void Update () {
	if(Player_Selection_Holder.player == 1){
		if (Player_Selection_Holder.player_01 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_01 == 0){buttonActive = false;}
	}
		
		if(Player_Selection_Holder.player == 2){
		if (Player_Selection_Holder.player_02 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_02 == 0){buttonActive = false;}
	}

	if(Player_Selection_Holder.player == 3){
		if (Player_Selection_Holder.player_03 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_03 == 0){buttonActive = false;}
	}
		if(Player_Selection_Holder.player == 4){
		if (Player_Selection_Holder.player_04 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_04 == 0){buttonActive = false;}
	}

	if(Player_Selection_Holder.player == 5){
		if (Player_Selection_Holder.player_05 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_05 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 6){
		if (Player_Selection_Holder.player_06 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_06 == 0){buttonActive = false;}
	}

	if(Player_Selection_Holder.player == 7){
		if (Player_Selection_Holder.player_07 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_07 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 8){
		if (Player_Selection_Holder.player_08 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_08 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 9){
		if (Player_Selection_Holder.player_09 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_09 == 0){buttonActive = false;}
	}

	if(Player_Selection_Holder.player == 10){
		if (Player_Selection_Holder.player_10 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_10 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 11){
		if (Player_Selection_Holder.player_11 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_11 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 12){
		if (Player_Selection_Holder.player_12 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_12 == 0){buttonActive = false;}
	}

	if(Player_Selection_Holder.player == 13){
		if (Player_Selection_Holder.player_13 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_13 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 14){
		if (Player_Selection_Holder.player_14 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_14 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 15){
		if (Player_Selection_Holder.player_15 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_15 == 0){buttonActive = false;}
	}

	if(Player_Selection_Holder.player == 16){
		if (Player_Selection_Holder.player_16 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_16 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 17){
		if (Player_Selection_Holder.player_17 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_17 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 18){
		if (Player_Selection_Holder.player_18 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_18 == 0){buttonActive = false;}
	}

	if(Player_Selection_Holder.player == 19){
		if (Player_Selection_Holder.player_19 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_19 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 20){
		if (Player_Selection_Holder.player_20 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_20 == 0){buttonActive = false;}
	}
	if(Player_Selection_Holder.player == 21){
		if (Player_Selection_Holder.player_21 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_21 == 0){buttonActive = false;}
	}

	if(Player_Selection_Holder.player == 22){
		if (Player_Selection_Holder.player_22 == 1){buttonActive = true;}
		if (Player_Selection_Holder.player_22 == 0){buttonActive = false;}
	}
}


/// <summary>
/// The sound starts on the click frame. WaitForSeconds uses scaled time, so the delay stretches
/// when Time.timeScale is below 1 and never ends while it is 0.
/// </summary>
IEnumerator Button () {
	audio.Play();
	yield return new WaitForSeconds(0.1F);
	// The returned clone is not stored. Each call adds one new object to the scene.
	Instantiate(loading);
}
}
