/*
 * Moves Player_Color.color forward on each Button call, with 8 going back to 1, unless a question
 * is showing. It plays no sound and saves nothing.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Color_02 : MonoBehaviour {
	public virtual void  Start (){
	}
	
	public virtual void  Button (){
		if (!(Controller.showingQuestion)) {
			// 8 is reset to 0 and then raised to 1; a value above 8 is left as it is.
			if (Player_Color.color == 8)
				Player_Color.color = 0;
			if (Player_Color.color < 8)
				Player_Color.color++;
		}
	}
	public virtual void  Main (){
	}
}
