/*
 * Pauses on an Escape key-up during play by spawning the pause prefab, muting audio and stopping
 * time. Every frame it then sets timeScale from Controller.paused, so clearing that flag elsewhere
 * resumes time.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{

    public GameObject pause;

    void Update ()
    {		
		if(Input.GetKeyUp(KeyCode.Escape) && Controller.canPlay==true && Controller.paused==false)
		{
			Instantiate(pause);
			AudioListener.volume = 0;
			Controller.canPlay=false;
			Controller.paused=true;
			Time.timeScale = 0;
		}
		
		if(Controller.paused==true)
			Time.timeScale = 0;
		else
			Time.timeScale = 1;
    }
	
}
