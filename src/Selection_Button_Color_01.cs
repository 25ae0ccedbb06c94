/*
 * Each Button call, unless a question is showing, plays the click and moves Player_Color.color
 * forward, with 8 going back to 1. The new value is saved under "color".
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Color_01 : MonoBehaviour {

	public virtual void  Button (){		
		if (!(Controller.showingQuestion)) {
			audio.Stop();
			audio.Play();
			// 8 becomes 0 and is then raised to 1, so pressing keeps the colour in 1..8; a value
			// above 8 is left as it is.
			if (Player_Color.color == 8)
				Player_Color.color = 0;
			if (Player_Color.color < 8)
				Player_Color.color++;
			PlayerPrefs.SetInt ("color", Player_Color.color);
		}
	}
	public virtual void  Main (){
	}
}
