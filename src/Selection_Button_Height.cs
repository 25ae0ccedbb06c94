/*
 * Steps Player_Object.height_number from 1 to 10, going back to 1 after 10, and saves it under
 * "height".
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Height : MonoBehaviour {
	
	
	
	
	public virtual void  Button (){
		
		// The increment is skipped while a question is showing, but the wrap check below still
		// runs.
		if (!(Controller.showingQuestion)) Player_Object.height_number++;
		
		if (Player_Object.height_number <= 10) {
			
			if (!(Controller.showingQuestion)) {
				audio.Stop();
				audio.Play();
				PlayerPrefs.SetInt ("height", Player_Object.height_number);
			}
		}
		
		// A press at 10 gives 11, which becomes 1 here. This resave plays no sound and ignores
		// showingQuestion.
		if (Player_Object.height_number > 10) {
			Player_Object.height_number = 1;
			PlayerPrefs.SetInt ("height", Player_Object.height_number);
			
		}
	}
	public virtual void  Main (){
	}
}
