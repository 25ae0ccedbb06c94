/*
 * Goes back to the "MainMenu" scene in two ways: a mouse or touch release over this object's
 * GUITexture, or a mouse press on its collider. It plays the click sound first.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Home : MonoBehaviour {
	public virtual void  Update (){
		
		// GetMouseButtonUp fires on the release frame, and HitTest limits it to presses over this
		// GUITexture.
		if (Input.GetMouseButtonUp(0)  && guiTexture.HitTest(Input.mousePosition))
		{
			audio.Play();
			Application.LoadLevel("MainMenu");
		}
	}
	public virtual void  OnMouseDown (){
		audio.Play();
		Application.LoadLevel("MainMenu");
	}
	public virtual void  Main (){
	}
}
