/*
 * Draws the selected player's price as a clickable label in OnGUI each frame. Layout values are
 * written for a 1920x1080 reference space and scaled to the real screen through GUI.matrix, and
 * one of two rectangles is then chosen by orientation. The price is read from
 * Player_Selection_Holder using its player index. A click is forwarded as a "Button" message to
 * other components on the same GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class Selection_Info_Price : MonoBehaviour
{
    /// <summary>
    /// This is the reference resolution that the rectangle values are written in, and the screen
    /// size is divided by it to get the GUI scale.
    /// </summary>
    public float native_width = 1920;

    public float native_height = 1080;

    /// <summary>
    /// Portrait rectangle in reference-space units, so it keeps its relative place on any screen
    /// size.
    /// </summary>
    public float xPositionPortrait = 1f;

    public float yPositionPortrait = 1f;

    public float xSizePortrait = 1f;

    public float ySizePortrait = 1f;

    /// <summary>
    /// Rectangle used whenever the landscape branch is chosen.
    /// </summary>
    public float xPositionLandScape = 1f;

    public float yPositionLandScape = 1f;

    public float xSizeLandScape = 1f;

    public float ySizeLandScape = 1f;

    public GUISkin guiSkin;

    public GUIStyle style_1;

    /// <summary>
    /// Passed to GUI.depth; among OnGUI scripts, the lower depth draws on top.
    /// </summary>
    public int depth = 1;

    /// <summary>
    /// Holds the last price written, so a player index outside 1 to 22 keeps showing the previous
    /// text.
    /// </summary>
    public string text;

    public void OnGUI()
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;

        float currentWidth = Screen.width;
        float currentHeight = Screen.height;

        // On a 1280x720 screen both ratios are 1280/1920 = 720/1080 ≈ 0.667, so a rectangle placed
        // at x = 960 lands at 640 pixels.
        float widthRatio = currentWidth / native_width;
        float heightRatio = currentHeight / native_height;

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(widthRatio, heightRatio, 1));

        // Each index from 1 to 22 selects its own price field, and the number is formatted with no
        // decimal places.
        if (Player_Selection_Holder.player == 1)
            text = Player_Selection_Holder.player_01_price.ToString("F0");
        if (Player_Selection_Holder.player == 2)
            text = Player_Selection_Holder.player_02_price.ToString("F0");
        if (Player_Selection_Holder.player == 3)
            text = Player_Selection_Holder.player_03_price.ToString("F0");
        if (Player_Selection_Holder.player == 4)
            text = Player_Selection_Holder.player_04_price.ToString("F0");
        if (Player_Selection_Holder.player == 5)
            text = Player_Selection_Holder.player_05_price.ToString("F0");
        if (Player_Selection_Holder.player == 6)
            text = Player_Selection_Holder.player_06_price.ToString("F0");
        if (Player_Selection_Holder.player == 7)
            text = Player_Selection_Holder.player_07_price.ToString("F0");
        if (Player_Selection_Holder.player == 8)
            text = Player_Selection_Holder.player_08_price.ToString("F0");
        if (Player_Selection_Holder.player == 9)
            text = Player_Selection_Holder.player_09_price.ToString("F0");
        if (Player_Selection_Holder.player == 10)
            text = Player_Selection_Holder.player_10_price.ToString("F0");
        if (Player_Selection_Holder.player == 11)
            text = Player_Selection_Holder.player_11_price.ToString("F0");
        if (Player_Selection_Holder.player == 12)
            text = Player_Selection_Holder.player_12_price.ToString("F0");
        if (Player_Selection_Holder.player == 13)
            text = Player_Selection_Holder.player_13_price.ToString("F0");
        if (Player_Selection_Holder.player == 14)
            text = Player_Selection_Holder.player_14_price.ToString("F0");
        if (Player_Selection_Holder.player == 15)
            text = Player_Selection_Holder.player_15_price.ToString("F0");
        if (Player_Selection_Holder.player == 16)
            text = Player_Selection_Holder.player_16_price.ToString("F0");
        if (Player_Selection_Holder.player == 17)
            text = Player_Selection_Holder.player_17_price.ToString("F0");
        if (Player_Selection_Holder.player == 18)
            text = Player_Selection_Holder.player_18_price.ToString("F0");
        if (Player_Selection_Holder.player == 19)
            text = Player_Selection_Holder.player_19_price.ToString("F0");
        if (Player_Selection_Holder.player == 20)
            text = Player_Selection_Holder.player_20_price.ToString("F0");
        if (Player_Selection_Holder.player == 21)
            text = Player_Selection_Holder.player_21_price.ToString("F0");
        if (Player_Selection_Holder.player == 22)
            text = Player_Selection_Holder.player_22_price.ToString("F0");

        // A screen exactly 800 pixels wide takes the landscape rectangle whatever orientation is
        // reported; other widths follow Screen.orientation.
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight ||
            Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft)
        {
            if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text,
                    style_1))
                SendMessage("Button", SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
                SendMessage("Button", SendMessageOptions.DontRequireReceiver);
        }
    }

			public void Main()
	{
		
	}
}
