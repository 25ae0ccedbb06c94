/*
 * Shows an image-only GUI button that lets the player pay for the entry currently selected by
 * Player_Selection_Holder.player. Each frame, Update copies that entry's ownership flag (player_01
 * to player_22) into buttonActive. OnGUI draws the button only while the flag reads 0, so it
 * disappears on the frame after a purchase. A click runs Button, which compares
 * Controller.totalAmount with the matching price field. When the balance is larger, Button deducts
 * the price, sets the flag to 1 and plays the buy clip; otherwise it plays the cant clip. Button
 * then sends Instantiate_Player to the scene object found in Start.
 */
using UnityEngine;

public class  Selection_Button_BuyNow : MonoBehaviour {

/// <summary>
/// Reference resolution that the rect fields are written in. OnGUI divides the real screen size by
/// these values to get the GUI scale.
/// </summary>
public float native_width = 1920;
public float native_height = 1080;

/// <summary>
/// Button rect for portrait screens, in reference-resolution units. It is used whenever the
/// landscape test in OnGUI fails.
/// </summary>
public float xPositionPortrait = 1f;
public float yPositionPortrait = 1f;
public float xSizePortrait = 1f;
public float ySizePortrait = 1f;

/// <summary>
/// Button rect for landscape screens. It is used when the screen is exactly 800 pixels wide or
/// reports any landscape orientation.
/// </summary>
public float xPositionLandScape = 1f;
public float yPositionLandScape = 1f;
public float xSizeLandScape = 1f;
public float ySizeLandScape = 1f;

public GUISkin guiSkin;
public GUIStyle style_1;
/// <summary>
/// Copied into GUI.depth every frame. Among scripts drawing with OnGUI, lower values are drawn on
/// top.
/// </summary>
public int depth = 1;
/// <summary>
/// Holds the selected entry's ownership as last read by Update: true means owned. The buy button is
/// drawn only while this is false.
/// </summary>
public bool buttonActive = true;
/// <summary>
/// Played through PlayOneShot when a purchase goes through. The cant clip below is played instead
/// when the balance is not enough.
/// </summary>
public AudioClip buy;
public AudioClip cant;
public GameObject question;
/// <summary>
/// Receives the Instantiate_Player message after each click. Any value assigned in the Inspector is
/// replaced in Start.
/// </summary>
public GameObject player_selection_holder;


void Start (){
	// Needs an active scene object named exactly player_selection_holder, because GameObject.Find
	// returns null otherwise and Button calls SendMessage on this field.
	player_selection_holder = GameObject.Find("player_selection_holder");
}


void OnGUI () {
	// Depth and skin are set at the start of every OnGUI call, before any control, so they apply
	// to the button drawn below.
	GUI.depth = depth;
	GUI.skin = guiSkin;

	// Scale factors from reference pixels to real pixels; the float fields make this a float
	// division. Example: a 960 by 540 screen gives h = v = 0.5, so a rect at x 100 with width 200
	// draws at x 50 with width 100.
	float h = Screen.width/native_width;
	float v = Screen.height/native_height;
	// Scales every later GUI coordinate by h and v with no offset, so the rect fields stay in 1920
	// by 1080 units. A screen with another aspect ratio stretches the button unevenly.
	GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(h, v, 1));

	// The button is drawn only while buttonActive is false, that is, while Update last read the
	// selected entry's flag as 0.
	if(buttonActive == false){
      	// A width of exactly 800 selects the landscape rect even in portrait. Every other
      	// orientation, including unknown, uses the portrait rect.
      	if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
      		// GUI.Button returns true only on the event pass where the click completes, so Button
      		// runs once per click.
      		if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1)){Button();}
      	} else {
      		if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1)){Button();}
      	}
      }
}
	

/// <summary>
/// Polls every frame, reading only the flag of the entry numbered by
/// Player_Selection_Holder.player: a 1 sets buttonActive true and a 0 sets it false. Any other flag
/// value, or a player number outside 1 to 22, leaves buttonActive as it was. Example: player 5 with
/// player_05 = 0 makes buttonActive false, so OnGUI shows the button.
/// </summary>
void Update () {
	// The ifs are independent, but at most one of them matches because player holds a single
	// value.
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
/// Called from OnGUI on a click. Branches exist for player values 2 through 22. Each branch checks
/// the balance against that entry's own price field. Whatever the outcome, the method ends by
/// messaging the holder object.
/// </summary>
void Button () {
	if(Player_Selection_Holder.player == 2){
		// Buying needs a balance strictly above the price. With a price of 500, a total of 500
		// plays cant and changes nothing, while 501 buys and leaves a balance of 1.
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_02_price)){
			// The deduction and the flag write happen in the same call. The next Update reads the
			// new 1, sets buttonActive true, and the buy button stops being drawn.
			Controller.totalAmount -= Player_Selection_Holder.player_02_price;
			Player_Selection_Holder.player_02 = 1;
			// audio is the AudioSource on this GameObject. PlayOneShot lets the clip overlap any
			// sound already playing on it rather than replacing it.
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 3){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_03_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_03_price;
			Player_Selection_Holder.player_03 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 4){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_04_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_04_price;
			Player_Selection_Holder.player_04 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 5){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_05_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_05_price;
			Player_Selection_Holder.player_05 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 6){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_06_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_06_price;
			Player_Selection_Holder.player_06 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 7){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_07_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_07_price;
			Player_Selection_Holder.player_07 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 8){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_08_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_08_price;
			Player_Selection_Holder.player_08 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 9){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_09_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_09_price;
			Player_Selection_Holder.player_09 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 10){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_10_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_10_price;
			Player_Selection_Holder.player_10 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 11){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_11_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_11_price;
			Player_Selection_Holder.player_11 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 12){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_12_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_12_price;
			Player_Selection_Holder.player_12 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 13){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_13_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_13_price;
			Player_Selection_Holder.player_13 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 14){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_14_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_14_price;
			Player_Selection_Holder.player_14 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 15){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_15_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_15_price;
			Player_Selection_Holder.player_15 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 16){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_16_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_16_price;
			Player_Selection_Holder.player_16 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 17){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_17_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_17_price;
			Player_Selection_Holder.player_17 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 18){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_18_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_18_price;
			Player_Selection_Holder.player_18 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 19){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_19_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_19_price;
			Player_Selection_Holder.player_19 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 20){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_20_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_20_price;
			Player_Selection_Holder.player_20 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 21){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_21_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_21_price;
			Player_Selection_Holder.player_21 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	if(Player_Selection_Holder.player == 22){
		if(!(Controller.totalAmount<=Player_Selection_Holder.player_22_price)){
			Controller.totalAmount -= Player_Selection_Holder.player_22_price;
			Player_Selection_Holder.player_22 = 1;
			audio.PlayOneShot(buy);
		} else {audio.PlayOneShot(cant);}
	}
	// Sent after every click, whether or not a purchase happened. DontRequireReceiver keeps Unity
	// from reporting an error when no script on the holder has an Instantiate_Player method.
	player_selection_holder.SendMessage("Instantiate_Player", SendMessageOptions.DontRequireReceiver);
	
	return;
}
}
