/*
 * Shows Controller.totalAmount, formatted with no decimal places, as a button drawn with OnGUI in
 * a 1920x1080 reference space scaled to the real screen. A click is forwarded as a "Button"
 * message to this GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class Selection_Info_TotalAmount : MonoBehaviour
{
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

    public string text;

    public void OnGUI()
    {
        // Refreshed at the start of each OnGUI call, so the label follows the total with no other
        // update step.
        text = Controller.totalAmount.ToString("F0");

        GUI.depth = depth;
        GUI.skin = guiSkin;

        float currentWidth = Screen.width;
        float currentHeight = Screen.height;

        float widthRatio = currentWidth / native_width;
        float heightRatio = currentHeight / native_height;

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(widthRatio, heightRatio, 1));

        // A width of 800 forces the landscape rectangle; otherwise Screen.orientation decides.
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight ||
            Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft)
        {
            // A click reaches any Button method on this GameObject, and with none, nothing
            // happens.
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

		public void Main(){
		}
}
