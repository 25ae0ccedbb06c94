/*
 * Drives the menu, loading, config, rate and share scripts through Host, then checks the saved
 * PlayerPrefs, the loaded level names, the drawn GUI text and the audio state. Each test begins
 * with Game.Reset. Btn builds a slide button, Click presses it and gives it frames to react, and
 * Text reads what a script drew. Dispose runs after every test, so an error that Host logged
 * during any test fails that test.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : IDisposable
{
	public void Dispose() => Assert.Empty(Host.Errors);

	/// <summary>
	/// Each button gets its AudioSource and GUI_Texture_Slide before the extra scripts are added.
	/// The x argument sets the landscape x position, which Play later reads back as the drawn rect
	/// x.
	/// </summary>
	static GameObject Btn(string name, float x, params Type[] scripts)
	{
		GameObject g = Game.Object(name, typeof(AudioSource), typeof(GUI_Texture_Slide));
		foreach (Type t in scripts) g.AddComponent(t);
		g.GetComponent<GUI_Texture_Slide>().xPositionLandScape = x;
		return g;
	}

	static void Click(GameObject button)
	{
		Host.Click(button.GetComponent<GUI_Texture_Slide>());
		// A click is handled during the following frames, so assertions made right after Click see
		// its effects only because of these three steps.
		Host.Step(3);
	}

	/// <summary>
	/// Takes the first drawn entry whose owner matches, so a script that draws several texts is
	/// read only by its first one.
	/// </summary>
	static string Text(MonoBehaviour owner) => Host.Drawn.Find(d => d.Owner == owner).Text;

	[Fact]
	public void Save_and_go_on()
	{
		Game.Reset();
		Game.Controller();
		Host.Run(6);
		// A total of 12.9 is saved as 12 at the assertion below, so the float is truncated, not
		// rounded.
		Controller.totalAmount = 12.9f;
		Controller.lives = 2;
		Controller.record = 70;
		Controller.controls = "Swipe";
		Controller.music = 1;
		Game.Add<Loading_Start>("Loading");
		Host.Step();
		Assert.Equal(12, PlayerPrefs.GetInt("TotalAmount"));
		Assert.Equal(2, PlayerPrefs.GetInt("lives"));
		Assert.Equal(70, PlayerPrefs.GetInt("Record"));
		Assert.Equal("Swipe", PlayerPrefs.GetString("Controls"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		// The level is still MainMenu at 2.9 s and Level_01 by 3.1 s, so the switch to Level_01
		// happens inside that 0.2 s window.
		Host.Run(2.9f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Level_01", Application.loadedLevelName);

		Controller.lives = 1;
		Game.Add<Loading_Home>("Loading");
		Host.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("lives"));
		Host.Run(0.45f);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// Only the difference is checked, so the count shown by earlier tests has no effect.
		int shown = AdmobAd.Instance().shown;
		Game.Add<Loading_Restart>("Loading");
		Loading_Info_Time time = Game.Add<Loading_Info_Time>("Time");
		Host.Step();
		Assert.Equal(shown + 1, AdmobAd.Instance().shown);
		Assert.Equal("60s", Text(time));
		Host.Run(3);
		Assert.Equal("Level_01", Application.loadedLevelName);
	}

	[Fact]
	public void Engine_pitch()
	{
		Game.Reset();
		AudioSource music = Game.Controller().audio;
		Controller.canPlay = true;
		Player_Handle.speed_actual = 11;
		Host.Run(1);
		// At speed 11 the pitch is 1.0014 to five places. It returns to exactly 1 when play stops,
		// and also at speed 10.
		Assert.Equal(1.0014f, music.pitch, 5);
		Controller.canPlay = false;
		Host.Step();
		Assert.Equal(1f, music.pitch);
		Controller.canPlay = true;
		Host.Run(1);
		Player_Handle.speed_actual = 10;
		Host.Step();
		Assert.Equal(1f, music.pitch);
	}

	[Fact]
	public void Config_dialog()
	{
		Game.Reset();
		AudioSource music = Game.Controller().audio;
		var dialog = new GameObject("Config");
		GameObject musicButton = Btn("Music", 10, typeof(Config_Button_Music));
		GameObject controls = Btn("Controls", 20, typeof(Config_Button_Controls));
		GameObject exit = Btn("Exit", 30, typeof(Config_Button_Exit));
		foreach (GameObject g in new[] { musicButton, controls, exit }) g.transform.parent = dialog.transform;
		Config_Info_Music musicInfo = Game.Add<Config_Info_Music>("MusicInfo");
		Config_Info_Controls controlsInfo = Game.Add<Config_Info_Controls>("ControlsInfo");
		// After 0.6 s the dialog counts as open and shows the current controls, which are
		// "Buttons".
		Host.Run(0.6f);
		Assert.True(Controller.showingQuestion);
		Assert.Equal("Buttons", Text(controlsInfo));

		// Each click flips the music flag: the first stops the controller's audio and shows OFF,
		// the second restarts it and shows ON.
		Click(musicButton);
		Assert.Equal(1, Controller.music);
		Assert.False(music.isPlaying);
		Assert.Equal("OFF", Text(musicInfo));
		Click(musicButton);
		Assert.True(music.isPlaying);
		Assert.Equal("ON", Text(musicInfo));

		Click(controls);
		Assert.Equal("Swipe", Text(controlsInfo));
		Click(controls);
		Assert.Equal("Buttons", Controller.controls);

		Click(exit);
		Assert.False(Controller.showingQuestion);
		// Unity's bool conversion of a GameObject is false once the object is destroyed, so this
		// checks that Exit removed the whole dialog.
		Assert.False(dialog);

		dialog = new GameObject("Config");
		Btn("Exit", 30, typeof(Config_Button_Exit)).transform.parent = dialog.transform;
		Host.Step();
		Assert.True(Controller.showingQuestion);
		// Escape closes a freshly built dialog the same way Exit does, over two frames.
		Host.Key(KeyCode.Escape);
		Host.Step(2);
		Assert.False(Controller.showingQuestion);
		Assert.False(dialog);
	}

	[Fact]
	public void Reset()
	{
		Game.Reset();
		PlayerPrefs.SetInt("TotalAmount", 500);
		PlayerPrefs.SetInt("Record", 900);
		// Music is set to 1 in the prefs, so the controller's audio starts stopped. Reset zeroes
		// the totals and also sets music back to 0, which starts the audio.
		PlayerPrefs.SetInt("Music", 1);
		AudioSource music = Game.Controller().GetComponent<AudioSource>();
		Assert.False(music.isPlaying);
		GameObject reset = Btn("Reset", 10, typeof(Config_Button_Reset));
		Host.Run(0.6f);
		Click(reset);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalAmount"));
		Assert.Equal(0, PlayerPrefs.GetInt("Record"));
		Assert.Equal(0f, Controller.totalAmount);
		Assert.Equal(0, Controller.record);
		Assert.Equal(0, Controller.music);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void Play()
	{
		Game.Reset();
		GameObject play = Btn("Play", 100, typeof(Button_Play));
		Host.Step();
		// On the first frame the button is drawn far off to the left (x below -1900). By 0.6 s it
		// has slid to its landscape x of 100.
		Assert.True(Host.Drawn[0].Rect.x < -1900);
		Host.Run(0.6f);
		Assert.Equal(100f, Host.Drawn[0].Rect.x);
		Click(play);
		Assert.True(play.audio.isPlaying);
		// A loadedLevel of -1 means no level has loaded yet at the click. Selection loads within
		// 0.1 s and the button is gone.
		Assert.Equal(-1, Application.loadedLevel);
		Host.Run(0.1f);
		Assert.Equal("Selection", Application.loadedLevelName);
		Assert.False(play);
	}

	[Fact]
	public void Rate_and_share()
	{
		GameObject question = null, share = null;
		// The hook runs on every MainMenu load and rebuilds the rate check and share button. The
		// lambda reads question when it runs, and question is assigned below, before the first
		// load.
		Game.Reset(("MainMenu", () =>
		{
			Game.Add<Question_Rate_Check>("Rate").question_rate = question;
			share = Btn("Share", 50, typeof(Question_Share_Button_Share));
			share.GetComponent<Question_Share_Button_Share>().share = Game.Prefab("ShareDialog");
		}));
		question = Game.Prefab("Question");
		Btn("Yes", 10, typeof(Question_Rate_Button_Yes)).transform.parent = question.transform;
		Btn("Exit", 20, typeof(Question_Rate_Button_Exit)).transform.parent = question.transform;
		// The stored counter equals i % 7: 1 to 6, then 0 on the seventh load. The seventh load is
		// the only one that shows the question.
		for (int i = 1; i <= 7; i++)
		{
			Application.LoadLevel("MainMenu");
			Host.Run(1.1f);
			Assert.Equal(i % 7, PlayerPrefs.GetInt("rate"));
			Assert.Equal(i == 7, (bool)GameObject.Find("Question(Clone)"));
		}
		Host.Run(0.6f);
		Click(GameObject.Find("Yes"));
		// Assert.Single needs exactly one opened URL, so pressing Yes opens the store page once.
		Assert.StartsWith("market://details?id=", Assert.Single(Host.OpenedUrls));
		Click(GameObject.Find("Exit"));
		Assert.False(Controller.showingQuestion);
		Assert.False(GameObject.Find("Question(Clone)"));

		// Setting the counter to 6 makes the next load the seventh, which shows the question
		// again; Escape then closes it.
		PlayerPrefs.SetInt("rate", 6);
		Application.LoadLevel("MainMenu");
		Host.Run(1.1f);
		Assert.True(Controller.showingQuestion);
		Host.Key(KeyCode.Escape);
		Host.Step(2);
		Assert.False(Controller.showingQuestion);
		Assert.False(GameObject.Find("Question(Clone)"));

		// share holds the button built by the most recent MainMenu load.
		Click(share);
		Assert.True(share.audio.isPlaying);
		Assert.True(GameObject.Find("ShareDialog(Clone)"));
	}

	[Fact]
	public void In_portrait_a_slide_button_stands_in_its_portrait_place_at_once()
	{
		Game.Reset();
		Host.SetScreen(1080, 1920, ScreenOrientation.Portrait);
		GameObject play = Btn("Play", 100, typeof(Button_Play));
		play.GetComponent<GUI_Texture_Slide>().xPositionPortrait = 40;
		Host.Step();
		// On a 1080x1920 portrait screen, a portrait x of 40 is drawn at 40 × 1080 / 1920 = 22.5
		// after one step, with no slide.
		Assert.Equal(40 * 1080 / 1920f, Host.Drawn[0].Rect.x, 3);
		Click(play);
		Host.Run(0.1f);
		Assert.Equal("Selection", Application.loadedLevelName);
	}
}
