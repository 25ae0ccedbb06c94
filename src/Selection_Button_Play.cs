/*
 * Loads the "Location" scene when Button is received, unless Controller.showingQuestion is set.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Play : MonoBehaviour {
	public GameObject loading;
	
	public virtual void  Button (){
		if (!(Controller.showingQuestion))
			Application.LoadLevel("Location");
	}
	public virtual void  Main (){
	}
}
