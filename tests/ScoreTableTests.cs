/*
 * Checks the end-of-round score table: the total and its parts, the record and the saved prefs,
 * the count-up of the shown total, the star clones, and the table buttons. Stars fills every
 * GameObject field of ScoreTable_Stars with a prefab named after that field. Table puts the total
 * under a parent whose audio is playing, and Button builds a sized slide button.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreTableTests
{
	[Fact]
	public void Totals()
	{
		Game.Reset();
		Game.Object("GamePlay_Info_Diamonds", typeof(GamePlay_Info_Diamond_Yellow), typeof(GamePlay_Info_Diamond_Red));
		Host.Step();
		// The diamond counts are set after one step of the diamond scripts and are read by the
		// score table below.
		GamePlay_Info_Diamond_Yellow.diamond_yellow = 3;
		GamePlay_Info_Diamond_Red.diamond_red = 2;
		Controller.score = 1000; Controller.distance = 500; Controller.highspeed = 120; Controller.policescape = 10;
		Controller.objective = 7; Controller.totalAmount = 50; Controller.record = 900; ScoreTable_Stars.stars = 3;
		Type[] figures = { typeof(ScoreTable_Info_Score), typeof(ScoreTable_Info_Distance), typeof(ScoreTable_Info_HighSpeed),
			typeof(ScoreTable_Info_PoliceScape), typeof(ScoreTable_Info_Objective), typeof(ScoreTable_Info_Record),
			typeof(ScoreTable_Info_Diamond_Yellow), typeof(ScoreTable_Info_Diamond_Red),
			typeof(ScoreTable_Info_Diamond_Yellow_Multi), typeof(ScoreTable_Info_Diamond_Red_Multi) };
		foreach (Type t in figures) Game.Object(t.Name, t);
		ScoreTable_Stars stars = Stars();
		ScoreTable_Info_Total total = Table();

		Host.Run(0.25f);
		Assert.Equal(2400f, Controller.total); // 1000 + 500 + 3 x 100 + 2 x 300
		// The earned total is added to the stored amount, 50 + 2400 = 2450. It replaces the record
		// of 900 in both the field and the prefs.
		Assert.Equal(2450f, Controller.totalAmount);
		Assert.Equal(2400, Controller.record);
		Assert.Equal(2400, PlayerPrefs.GetInt("Record"));
		Host.Run(3);
		// While the shown total is still counting up, at 3.25 s it lies between 1600 and 2399 and
		// the table audio plays. By 4.75 s it reads 2400 and the audio has stopped.
		Assert.True(total.transform.parent.audio.isPlaying);
		Assert.InRange(float.Parse(Shown(total)), 1600, 2399);
		Host.Run(1.5f);
		Assert.False(total.transform.parent.audio.isPlaying);
		Assert.Equal("2400", Shown(total));
		// The two multi figures are 3 × 100 = 300 and 2 × 300 = 600.
		Assert.Equal(new[] { "1000", "500", "120", "10", "7", "2400", "3", "2", "300", "600" },
			figures.Select(t => Host.Drawn.Single(d => d.Owner.GetType() == t).Text));
		Assert.Equal(8, Host.SceneObjects().Count(g => g.name.EndsWith("(Clone)"))); // three stars and the record, each twice
		Assert.Equal(4, stars.audio.played.Count);
	}

	[Fact]
	public void Score_table_buttons()
	{
		Game.Reset();
		Game.Controller();
		// The buttons sit at y 0, 200 and 400. The amount 777 is saved by Next, and the total 2400
		// is submitted by Ranking.
		Controller.totalAmount = 777; Controller.total = 2400; Controller.canPlay = true;
		GUI_Texture_Slide next = Button<ScoreTable_Button_Next>(0), restart = Button<ScoreTable_Button_Restart>(200),
			ranking = Button<ScoreTable_Button_Ranking>(400);
		next.GetComponent<ScoreTable_Button_Next>().loading = Host.Prefab("Loading_Start");
		restart.GetComponent<ScoreTable_Button_Restart>().loading = Host.Prefab("Loading_Restart");
		GameObject home = Game.Object("ScoreTable_Button_Home", typeof(GUITexture), typeof(ScoreTable_Button_Home));
		home.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		home.GetComponent<ScoreTable_Button_Home>().Loading = Host.Prefab("Loading_Home");
		Host.Run(1);

		Host.Click(next); Host.Step(2);
		Assert.Equal(777, PlayerPrefs.GetInt("TotalAmount"));
		Assert.True(next.audio.isPlaying);
		Assert.True(GameObject.Find("Loading_Start(Clone)"));
		Host.Click(restart); Host.Step(2);
		Assert.True(restart.audio.isPlaying);
		Assert.True(GameObject.Find("Loading_Restart(Clone)"));
		Host.Click(ranking); Host.Step(2);
		// Ranking posts exactly one score and shows the board, without spawning a loader or
		// stopping play.
		Assert.Equal(new long[] { 2400 }, GoogleGPGS.Instance().scores["LEADERBOARD_ID"]);
		Assert.Equal("LEADERBOARD_ID", GoogleGPGS.Instance().shownBoard);
		Assert.Null(GameObject.Find("Loading_Home(Clone)"));
		Assert.True(Controller.canPlay);
		// This click lands inside Home's 100x100 pixel inset at the origin. It ends play and
		// spawns the home loader.
		Host.Click(new Vector2(50, 50)); Host.Step(2);
		Assert.False(Controller.canPlay);
		Assert.True(GameObject.Find("Loading_Home(Clone)"));
	}

	[Fact]
	public void A_total_below_the_record_is_neither_kept_nor_starred()
	{
		Game.Reset();
		// A total of 1000 is below the record of 5000, so the record and the prefs stay untouched.
		// With 2 stars, star_02 appears but neither star_03 nor record_star does.
		Controller.score = 1000; Controller.record = 5000; ScoreTable_Stars.stars = 2;
		Stars();
		ScoreTable_Info_Record record = Game.Add<ScoreTable_Info_Record>("ScoreTable_Info_Record");
		Table();
		Host.Run(2);
		Assert.Equal(5000, Controller.record);
		Assert.False(PlayerPrefs.HasKey("Record"));
		Assert.Equal("5000", Shown(record));
		Assert.True(GameObject.Find("star_02(Clone)"));
		Assert.Null(GameObject.Find("star_03(Clone)"));
		Assert.Null(GameObject.Find("record_star(Clone)"));
	}

	static string Shown(MonoBehaviour owner) => Host.Drawn.Single(d => d.Owner == owner).Text;

	static ScoreTable_Info_Total Table()
	{
		// The table's audio is started here, so a test can see the total's count-up stop it.
		GameObject table = Game.Object("ScoreTable", typeof(AudioSource));
		table.audio.Play();
		var total = Game.Add<ScoreTable_Info_Total>("ScoreTable_Info_Total");
		total.transform.parent = table.transform;
		return total;
	}

	static ScoreTable_Stars Stars()
	{
		var stars = Game.Object("ScoreTable_Stars", typeof(AudioSource), typeof(ScoreTable_Stars)).GetComponent<ScoreTable_Stars>();
		// Field names decide the prefab names, so the clones found by tests, such as
		// star_02(Clone), follow from these fields.
		foreach (var f in typeof(ScoreTable_Stars).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			f.SetValue(stars, Host.Prefab(f.Name));
		return stars;
	}

	static GUI_Texture_Slide Button<T>(float y)
	{
		// Each button is 100x100 at the given landscape y and has its own AudioSource for the
		// click sound.
		var gui = Game.Object(typeof(T).Name, typeof(AudioSource), typeof(GUI_Texture_Slide), typeof(T)).GetComponent<GUI_Texture_Slide>();
		gui.yPositionLandScape = y;
		gui.xSizeLandScape = gui.ySizeLandScape = 100;
		return gui;
	}
}
