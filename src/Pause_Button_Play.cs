/*
 * Resumes play on a Button message by unmuting, restoring time and flags, and destroying its
 * parent object. An Escape key-up instead unpauses and loads MainMenu.
 */
using UnityEngine;

public class Pause_Button_Play : MonoBehaviour
{

    void Button()
    {
		audio.Play();
		AudioListener.volume = 1;
		Time.timeScale = 1;
		Controller.canPlay=true;
		Controller.paused=false;
        // Needs a parent object; destroying it removes the whole pause menu, this component
        // included.
        Destroy(transform.parent.gameObject);
    }
	
	void Update ()
    {		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			AudioListener.volume = 1;
			Controller.paused=false;
			Time.timeScale = 1;
			Application.LoadLevel("MainMenu");
		}
    }
	
}
