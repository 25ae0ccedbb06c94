/*
 * Tests for the boot scene. Each test resets the engine, saves preferences, creates the Controller
 * object and steps simulated time. The first test then checks the values the Controller took from
 * those preferences, that music is playing, the screen sleep setting and the timed switch to the
 * main menu.
 */
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void Boot()
	{
		Game.Reset();
		PlayerPrefs.SetInt("TotalAmount", 500);
		PlayerPrefs.SetInt("lives", 2);
		PlayerPrefs.SetInt("Record", 900);
		PlayerPrefs.SetString("Controls", "Swipe");
		PlayerPrefs.SetInt("Music", 0);
		GameObject controller = Game.Controller().gameObject;

		Assert.Equal(500f, Controller.totalAmount);
		Assert.Equal(2, Controller.lives);
		Assert.Equal(900, Controller.record);
		Assert.Equal("Swipe", Controller.controls);
		Assert.True(controller.audio.isPlaying);
		Assert.Equal(-1, Screen.sleepTimeout);
		// At 5.9 s no level is loaded yet (-1). After 0.2 s more, MainMenu is loaded, so the
		// switch falls between 5.9 and 6.1 s, and the Controller object survives it.
		Host.Run(5.9f);
		Assert.Equal(-1, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(controller);
		Assert.Same(controller, GameObject.Find("Controller"));
	}

	[Fact]
	public void A_saved_Music_of_1_stops_the_music()
	{
		Game.Reset();
		PlayerPrefs.SetInt("Music", 1);
		GameObject controller = Game.Object("Controller", typeof(AudioSource), typeof(Controller));
		controller.audio.Play();
		Host.Step();
		Assert.False(controller.audio.isPlaying);
	}
}
