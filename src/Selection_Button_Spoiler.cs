/*
 * Each Button call plays a click and sets Player_Spoiler.spoiler_update to 1. Unless a question is
 * showing, it also moves Player_Spoiler.spoiler forward, with 10 going back to 1. Start clears the
 * static destroy flag.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Spoiler : MonoBehaviour {
	
	static public bool destroy;
	
	public virtual void  Start (){
		destroy = false;
	}
	public virtual void  Button (){
		audio.Stop();	
		audio.Play();
		// Set before the showingQuestion check, so it is flagged even when the spoiler index does
		// not change.
		Player_Spoiler.spoiler_update = 1;
		
		if (!(Controller.showingQuestion)) {
			// 10 or more is reset to 0 and then raised to 1, so the index stays in 1..10.
			if (Player_Spoiler.spoiler >= 10)
				Player_Spoiler.spoiler = 0;
			if (Player_Spoiler.spoiler < 10)
				Player_Spoiler.spoiler++;
		}
	}
	public virtual void  Main (){
	}
}
