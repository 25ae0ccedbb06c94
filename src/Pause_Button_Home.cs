/*
 * On a Button message, plays its click sound, unmutes, clears the pause and restores timeScale,
 * then loads MainMenu.
 */
using UnityEngine;

public class Pause_Button_Home : MonoBehaviour
{
    public GameObject loading_home;

    void Button()
    {
		audio.Play();
		AudioListener.volume = 1;
		Controller.paused=false;
		Time.timeScale = 1;
		Application.LoadLevel("MainMenu");
    }
}
