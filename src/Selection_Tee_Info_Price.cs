/*
 * Draws the price of the selected tee as a button-styled label in OnGUI each frame. Sizes and
 * positions are given for a 1920x1080 reference screen and scaled to the actual screen by
 * GUI.matrix, and the rectangle is picked by orientation. The price comes from
 * Player_Selection_Tee_Texture by its tee index. Clicks are drawn as a button but trigger no
 * action.
 */
using System;
using UnityEngine;

[Serializable]
public class Selection_Tee_Info_Price : MonoBehaviour
{
    /// <summary>
    /// These set the reference resolution: Screen.width / native_width and Screen.height /
    /// native_height give the GUI scale factors.
    /// </summary>
    public float native_width = 1920;

    public float native_height = 1080;

    /// <summary>
    /// Portrait rectangle in reference-space units.
    /// </summary>
    public float xPositionPortrait = 1f;

    public float yPositionPortrait = 1f;

    public float xSizePortrait = 1f;

    public float ySizePortrait = 1f;

    /// <summary>
    /// Landscape rectangle in reference-space units, also used whenever the screen is exactly 800
    /// pixels wide.
    /// </summary>
    public float xPositionLandScape = 1f;

    public float yPositionLandScape = 1f;

    public float xSizeLandScape = 1f;

    public float ySizeLandScape = 1f;

    public GUISkin guiSkin;

    public GUIStyle style_1;

    /// <summary>
    /// Sets GUI.depth each frame; a lower value draws above other OnGUI scripts.
    /// </summary>
    public int depth = 1;

    /// <summary>
    /// Kept between frames, so a tee index outside 1 to 20 leaves the previous price on screen.
    /// </summary>
    public string text;

    public void OnGUI()
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;

        float currentWidth = Screen.width;
        float currentHeight = Screen.height;

        // On a 3840x2160 screen both ratios are 2, so a rectangle 200 units wide is drawn 400
        // pixels wide; unequal ratios stretch it.
        float widthRatio = currentWidth / native_width;
        float heightRatio = currentHeight / native_height;

        // The scaling applies to every GUI call that follows in this OnGUI, so the rectangles
        // below need no manual conversion.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(widthRatio, heightRatio, 1));

        // Tees 1 to 20 each map to their own price field, formatted with no decimal places.
        if (Player_Selection_Tee_Texture.tee == 1)
            text = Player_Selection_Tee_Texture.tee_01_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 2)
            text = Player_Selection_Tee_Texture.tee_02_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 3)
            text = Player_Selection_Tee_Texture.tee_03_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 4)
            text = Player_Selection_Tee_Texture.tee_04_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 5)
            text = Player_Selection_Tee_Texture.tee_05_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 6)
            text = Player_Selection_Tee_Texture.tee_06_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 7)
            text = Player_Selection_Tee_Texture.tee_07_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 8)
            text = Player_Selection_Tee_Texture.tee_08_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 9)
            text = Player_Selection_Tee_Texture.tee_09_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 10)
            text = Player_Selection_Tee_Texture.tee_10_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 11)
            text = Player_Selection_Tee_Texture.tee_11_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 12)
            text = Player_Selection_Tee_Texture.tee_12_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 13)
            text = Player_Selection_Tee_Texture.tee_13_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 14)
            text = Player_Selection_Tee_Texture.tee_14_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 15)
            text = Player_Selection_Tee_Texture.tee_15_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 16)
            text = Player_Selection_Tee_Texture.tee_16_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 17)
            text = Player_Selection_Tee_Texture.tee_17_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 18)
            text = Player_Selection_Tee_Texture.tee_18_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 19)
            text = Player_Selection_Tee_Texture.tee_19_price.ToString("F0");
        if (Player_Selection_Tee_Texture.tee == 20)
            text = Player_Selection_Tee_Texture.tee_20_price.ToString("F0");

        // Width 800 counts as landscape regardless of orientation, and any other width relies on
        // Screen.orientation.
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight ||
            Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft)
        {
            // The button's return value is checked but its body is empty, so a click changes
            // nothing.
            if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text,
                    style_1))
            {
            }
        }
        else
        {
            if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
            {
            }
        }
    }

		public void Main(){
		}
}
