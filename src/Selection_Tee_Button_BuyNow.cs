/*
 * Draws a buy button for the tee currently shown, Player_Selection_Tee_Texture.tee, but only while
 * that tee's ownership flag (tee_01 to tee_25) is 0. Update copies that flag into buttonActive
 * every frame, and OnGUI draws the button in the rectangle for the current orientation when
 * buttonActive is false. Button charges Controller.totalAmount the tee's price, sets its flag to 1
 * and plays a buy or refusal clip. It then asks the object named Gorilla_mesh to refresh its
 * texture. Once a purchase flips the flag to 1, the next Update sets buttonActive true and the
 * button disappears.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Tee_Button_BuyNow : MonoBehaviour
{
 
	/// <summary>
	/// Reference resolution that all the rectangle fields below are written in; OnGUI scales from
	/// it to the real screen size.
	/// </summary>
	public float native_width = 1920;
	public float native_height = 1080;
	
	// Set the params
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	
	/// <summary>
	/// Landscape rectangle, used when OnGUI's landscape test passes; like the portrait one, it is
	/// given in 1920x1080 reference units.
	/// </summary>
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;

	public GUISkin guiSkin;
	/// <summary>
	/// The button has an empty label, so its whole look comes from this style.
	/// </summary>
	public GUIStyle style_1;
	public int depth = 1;
	/// <summary>
	/// Inverted sense in this class: true means the current tee is owned and the buy button is
	/// hidden; OnGUI draws only while it is false.
	/// </summary>
	public bool buttonActive = true;
		
	/// <summary>
	/// Played by Button after a successful purchase; cant is played when the balance is not enough.
	/// </summary>
	public AudioClip buy;
	public AudioClip cant;
	
	public GameObject question;
	
	/// <summary>
	/// Receives the Update_Texture message after each press; Start replaces any Inspector value
	/// with the scene object named Gorilla_mesh.
	/// </summary>
	public GameObject gorila_mesh;
 
	
	
	void Start ()
	{
		// GameObject.Find returns null when no active object has exactly this name.
		gorila_mesh =   GameObject.Find ("Gorilla_mesh");
	}
	
	
	void OnGUI()
	{
			
		// Lower GUI.depth values draw on top of higher ones, so this value decides how this button
		// stacks against the other selection buttons.
		GUI.depth = depth;
		GUI.skin = guiSkin;
	
		// Screen.width is an int and native_width a float, so this is float division: a 1280x720
		// screen gives rx = ry = 1280/1920 ≈ 0.667.
		float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
     
        // Scaling the GUI matrix lets every Rect stay in reference units: on that 1280x720 screen,
        // a button at x 960 with width 300 lands at pixel 640 with width 200.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0,0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// LandScape
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight )
		{
			// A screen exactly 800 pixels wide also takes the landscape rectangle, whatever
			// orientation is reported; every other orientation falls to the portrait branch.
			if (buttonActive == false)
			{
				// GUI.Button returns true only for the click event, so one click makes one
				// purchase attempt.
				if (GUI.Button (new Rect (xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), string.Empty, style_1 ))
				{
					Button();
				}
			}
		}	
		// Portrait
		else if (buttonActive == false)
		{
			// Both branches call the same Button, so the purchase logic does not depend on
			// orientation.
			if (GUI.Button (new Rect (xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), string.Empty, style_1 ))
			{
				Button();
			}
		}
	}
	
	
	
	/// <summary>
	/// Copies the current tee's ownership flag into buttonActive once per frame: flag 1 gives true
	/// and flag 0 gives false. Any other flag value, or a tee index outside 1 to 25, leaves
	/// buttonActive as it was on the previous frame.
	/// </summary>
	void Update()
	{
		// tee 1
		if (Player_Selection_Tee_Texture.tee == 1)
		{
			// Tee 1 is checked like the others, so the button shows when tee_01 is 0; Button has
			// no case for tee 1, so such a press changes no balance and plays no clip.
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
			// Example: with tee 2 shown and tee_02 at 0, buttonActive becomes false and OnGUI
			// draws the button; after a purchase sets tee_02 to 1, this block turns it true on the
			// next frame.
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
			// Tees 11 to 25 repeat the pattern of the first ten; adding a tee needs a block here,
			// a priced block in Button, and the matching flag and price fields in
			// Player_Selection_Tee_Texture.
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
			// Tee 25 is the highest index checked; the blocks are separate ifs rather than
			// else-ifs, but tee can equal only one of these values at a time.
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
	/// Only the block for the current tee runs. Each block needs the balance to be strictly greater
	/// than the price, so an exact balance is refused: with totalAmount 100 and price 100 the cant
	/// clip plays and nothing changes, while 101 buys and leaves 1.
	/// </summary>
	void Button()
	{	
		// tee 2
		if (Player_Selection_Tee_Texture.tee == 2)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_02_price)
			{
				// Deducting the price and setting the flag together is what makes the purchase
				// stick: from the next frame the flag hides this button and shows the Next button.
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_02_price;
				Player_Selection_Tee_Texture.tee_02 = 1;	
				// PlayOneShot lets this clip overlap any sound already playing on this object's
				// AudioSource.
				audio.PlayOneShot(buy);
			}
			
			else
			{
				// On refusal nothing is written, so the button stays visible and can be pressed
				// again.
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 3
		if (Player_Selection_Tee_Texture.tee == 3)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_03_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_03_price;
				Player_Selection_Tee_Texture.tee_03 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 4
		if (Player_Selection_Tee_Texture.tee == 4)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_04_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_04_price;
				Player_Selection_Tee_Texture.tee_04 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 5
		if (Player_Selection_Tee_Texture.tee == 5)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_05_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_05_price;
				Player_Selection_Tee_Texture.tee_05 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 6
		if (Player_Selection_Tee_Texture.tee == 6)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_06_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_06_price;
				Player_Selection_Tee_Texture.tee_06 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 7
		if (Player_Selection_Tee_Texture.tee == 7)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_07_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_07_price;
				Player_Selection_Tee_Texture.tee_07 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 8
		if (Player_Selection_Tee_Texture.tee == 8)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_08_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_08_price;
				Player_Selection_Tee_Texture.tee_08 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 9
		if (Player_Selection_Tee_Texture.tee == 9)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_09_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_09_price;
				Player_Selection_Tee_Texture.tee_09= 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 10
		if (Player_Selection_Tee_Texture.tee == 10)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_10_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_10_price;
				Player_Selection_Tee_Texture.tee_10 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 11
		if (Player_Selection_Tee_Texture.tee == 11)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_11_price)
			{
				// Prices are read from Player_Selection_Tee_Texture at press time, so a changed
				// price applies to the next press.
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_11_price;
				Player_Selection_Tee_Texture.tee_11 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 12
		if (Player_Selection_Tee_Texture.tee == 12)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_12_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_12_price;
				Player_Selection_Tee_Texture.tee_12 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 13
		if (Player_Selection_Tee_Texture.tee == 13)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_13_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_13_price;
				Player_Selection_Tee_Texture.tee_13 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		
		// tee 14
		if (Player_Selection_Tee_Texture.tee == 14)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_14_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_14_price;
				Player_Selection_Tee_Texture.tee_14 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 15
		if (Player_Selection_Tee_Texture.tee == 15)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_15_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_15_price;
				Player_Selection_Tee_Texture.tee_15 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 16
		if (Player_Selection_Tee_Texture.tee == 16)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_16_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_16_price;
				Player_Selection_Tee_Texture.tee_16 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 17
		if (Player_Selection_Tee_Texture.tee == 17)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_17_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_17_price;
				Player_Selection_Tee_Texture.tee_17 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 18
		if (Player_Selection_Tee_Texture.tee == 18)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_18_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_18_price;
				Player_Selection_Tee_Texture.tee_18 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 19
		if (Player_Selection_Tee_Texture.tee == 19)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_19_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_19_price;
				Player_Selection_Tee_Texture.tee_19 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 20
		if (Player_Selection_Tee_Texture.tee == 20)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_20_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_20_price;
				Player_Selection_Tee_Texture.tee_20 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 21
		if (Player_Selection_Tee_Texture.tee == 21)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_21_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_21_price;
				Player_Selection_Tee_Texture.tee_21 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 22
		if (Player_Selection_Tee_Texture.tee == 22)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_22_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_22_price;
				Player_Selection_Tee_Texture.tee_22 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 23
		if (Player_Selection_Tee_Texture.tee == 23)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_23_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_23_price;
				Player_Selection_Tee_Texture.tee_23 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 24
		if (Player_Selection_Tee_Texture.tee == 24)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_24_price)
			{
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_24_price;
				Player_Selection_Tee_Texture.tee_24 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// tee 25
		if (Player_Selection_Tee_Texture.tee == 25)
		{	
			// if Controller.totalAmount is > the tee price
			if (Controller.totalAmount > Player_Selection_Tee_Texture.tee_25_price)
			{
				// Last priced tee; an index above 25 matches no block, so a press then only sends
				// the texture message below.
				Controller.totalAmount = Controller.totalAmount - Player_Selection_Tee_Texture.tee_25_price;
				Player_Selection_Tee_Texture.tee_25 = 1;	
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);		
			}
		}
		
		// Sent after every press, whether or not a purchase happened; DontRequireReceiver stops
		// Unity from logging an error when Gorilla_mesh has no Update_Texture method.
		gorila_mesh.SendMessage ("Update_Texture", SendMessageOptions.DontRequireReceiver);
	}
}
