/*
 * Tests for the garage (Selection) and Location scenes. Enter builds one scene in code, applies
 * saved preferences and loads the scene. The helpers create GUI controls with fixed positions,
 * click them and read back what each owner drew through Host.Drawn. The tests then check
 * PlayerPrefs, Controller.totalAmount, the spawned models and the level each exit leads to.
 * Prefabs get their index as their layer, so Model and the layer asserts can tell which prefab a
 * clone came from.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests : IDisposable
{
	/// <summary>
	/// Runs after every test: the test fails if the engine logged any error during it.
	/// </summary>
	public void Dispose() => Assert.Empty(Host.Errors);

	/// <summary>
	/// Reset registers only this scene's build action, so every other level loads empty. The saved
	/// preferences are applied after the reset and before the load, so the scene's scripts find
	/// them when they start. Step(2) then advances two frames before the caller's checks.
	/// </summary>
	static void Enter(string scene, Action build, Action saved = null)
	{
		Game.Reset((scene, build));
		saved?.Invoke();
		Application.LoadLevel(scene);
		Host.Step(2);
	}

	/// <summary>A GUI control with its sound, placed at x in both layouts; with a script, a GUI_Texture_Slide that sends it "Button".</summary>
	static T Btn<T>(float x, Type script = null) where T : MonoBehaviour
	{
		// The object takes the script's name when a script is given, otherwise T's name.
		GameObject g = Game.Object((script ?? typeof(T)).Name, typeof(AudioSource), typeof(T));
		if (script != null) g.AddComponent(script);
		T b = g.GetComponent<T>();
		// Both fields are set through reflection, so the control sits at x in either orientation.
		// If T has no public field with one of these names, GetField returns null and SetValue
		// throws.
		foreach (string f in new[] { "xPositionLandScape", "xPositionPortrait" }) typeof(T).GetField(f).SetValue(b, x);
		return b;
	}

	static GameObject Home(Type script)
	{
		GameObject g = Game.Object(script.Name, typeof(AudioSource), typeof(GUITexture), script);
		// The position is in viewport units, so the texture is centred on the screen with a 100 by
		// 100 pixel area around it. The click at (960, 540) in Leave falls inside it when the
		// screen is 1920 by 1080.
		g.transform.position = new Vector3(0.5f, 0.5f, 0);
		g.guiTexture.pixelInset = new Rect(-50, -50, 100, 100);
		return g;
	}

	static GameObject[] Prefabs(int count, Type script = null) => Enumerable.Range(0, count).Select(i =>
	{
		GameObject p = script == null ? Game.Prefab("P" + i) : Game.Prefab("P" + i, script);
		// The layer records the prefab's index, e.g. P3 gets layer 3, so a clone can be traced
		// back to its prefab.
		p.layer = i;
		return p;
	}).ToArray();

	static GameObject Holder()
	{
		GameObject g = Game.Object("player_selection_holder", typeof(AudioSource), typeof(Player_Selection_Holder));
		// Four bike prefabs, layers 0 to 3; the bike models shown are identified by these layers.
		g.GetComponent<Player_Selection_Holder>().player_object = Prefabs(4);
		return g;
	}

	static Player_Selection_Tee_Texture Shirt(int textures)
	{
		var tee = Game.Object("Gorilla_mesh", typeof(Renderer), typeof(Player_Selection_Tee_Texture)).GetComponent<Player_Selection_Tee_Texture>();
		// Each entry is a distinct Texture, so Assert.Same can tell which index a renderer shows.
		tee.texture = Enumerable.Range(0, textures).Select(i => new Texture()).ToArray();
		return tee;
	}

	static void Click(MonoBehaviour button)
	{
		Host.Click(button);
		// Three frames pass after each click before the caller checks the outcome.
		Host.Step(3);
	}

	static bool Shown(MonoBehaviour owner) => Host.Drawn.Exists(d => d.Owner == owner);
	/// <summary>
	/// Returns the text of the first drawing made by this owner. It throws when the owner drew
	/// nothing, so call it only for controls that are shown.
	/// </summary>
	static string Text(MonoBehaviour owner) => Host.Drawn.Find(d => d.Owner == owner).Text;
	static string[] Children(Transform t) => Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name).ToArray();
	/// <summary>
	/// The prefab index of the bike currently under the holder, read from its first child's layer.
	/// </summary>
	static int Model(GameObject holder) => holder.transform.GetChild(0).gameObject.layer;

	/// <summary>Reopens the scene before Escape and before a touch on the home button, and checks where each leads.</summary>
	static void Leave(Action again, string byEscape, string byHome)
	{
		// The scene is reopened before each input, because the Escape step has already left it.
		again();
		Host.Key(KeyCode.Escape);
		Host.Step(2);
		Assert.Equal(byEscape, Application.loadedLevelName);
		again();
		Host.Click(new Vector2(960, 540));
		Host.Step(2);
		Assert.Equal(byHome, Application.loadedLevelName);
	}

	[Fact]
	public void Browse_bikes()
	{
		GameObject holder = null;
		Selection_Button_Left_GUI left = null;
		Selection_Button_Right_GUI right = null;
		Enter("Selection", () =>
		{
			holder = Holder();
			left = Btn<Selection_Button_Left_GUI>(10);
			right = Btn<Selection_Button_Right_GUI>(20);
			right.objectQTY = 3;
		});
		// With no saved "player", model 1 is shown and the left button is hidden at this first
		// model.
		Assert.Equal(1, Model(holder));
		Assert.False(Shown(left));
		Click(right);
		Assert.Equal(2, PlayerPrefs.GetInt("player"));
		Click(right);
		// Still one child after two moves: each new model replaces the old one under the same
		// name, Player_Object.
		Assert.Equal(1, holder.transform.childCount);
		Assert.Equal("Player_Object", holder.transform.GetChild(0).name);
		Assert.Equal(3, Model(holder));
		// objectQTY is 3, so at model 3 the right button is hidden.
		Assert.False(Shown(right));
		Click(left);
		Assert.Equal(2, Model(holder));
		// Moving left shows model 2 and saves 2 again.
		Assert.Equal(2, PlayerPrefs.GetInt("player"));

		holder.transform.rotation = Quaternion.identity;
		Host.Run(1);
		// Left alone, the holder turns 40 degrees in one second. A leftward touch drag then turns
		// it the other way, past 360 back to above 180, and plays its sound.
		Assert.Equal(40f, holder.transform.eulerAngles.y, 2);
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(-1, 0) } };
		Host.Run(1);
		Assert.True(holder.transform.eulerAngles.y > 180);
		Assert.True(holder.audio.isPlaying);
	}

	[Fact]
	public void Buy_a_bike()
	{
		Selection_Button_Right_GUI right = null;
		Selection_Button_BuyNow buy = null;
		Selection_Info_Price price = null;
		Selection_Info_TotalAmount money = null;
		Enter("Selection", () =>
		{
			Holder();
			right = Btn<Selection_Button_Right_GUI>(10);
			right.objectQTY = 3;
			buy = Btn<Selection_Button_BuyNow>(20);
			buy.buy = new AudioClip();
			price = Btn<Selection_Info_Price>(30);
			money = Btn<Selection_Info_TotalAmount>(40);
		}, () => { PlayerPrefs.SetInt("player", 2); PlayerPrefs.SetInt("player_02", 1); });
		Controller.totalAmount = 15000;
		Assert.Equal("12000", Text(price));
		Assert.False(Shown(buy));
		Click(right);
		Assert.Equal("14000", Text(price));
		Assert.Equal("15000", Text(money));
		Click(buy);
		// 15000 minus the 14000 price of bike 3 leaves 1000. "player_03" is marked owned, the buy
		// clip plays once and the button hides.
		Assert.Equal(1000f, Controller.totalAmount);
		Assert.Equal(1, PlayerPrefs.GetInt("player_03"));
		Assert.Equal(new[] { buy.buy }, buy.audio.played);
		Assert.False(Shown(buy));
		Assert.Equal("1000", Text(money));
	}

	[Fact]
	public void Leave_the_garage()
	{
		Selection_Button_Next_GUI next = null;
		Selection_Button_Back_GUI back = null;
		GUI_Texture_Slide play = null;
		Enter("Selection", () =>
		{
			next = Btn<Selection_Button_Next_GUI>(10);
			next.loading = Game.Prefab("Loading");
			back = Btn<Selection_Button_Back_GUI>(20);
			play = Btn<GUI_Texture_Slide>(30, typeof(Selection_Button_Play));
			Home(typeof(Selection_Button_Home));
		});
		// Reloads Selection and lets 0.6 s pass before the next input.
		void Again() { Application.LoadLevel("Selection"); Host.Run(0.6f); }
		Click(next);
		Assert.False(GameObject.Find("Loading(Clone)"));
		Host.Run(0.1f);
		// Loading appears only after a further 0.1 s, not within the click's three frames.
		Assert.True(GameObject.Find("Loading(Clone)"));
		Click(back);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Escape and the home button both lead to MainMenu from Selection.
		Leave(Again, "MainMenu", "MainMenu");
		Again();
		Click(play);
		Assert.Equal("Location", Application.loadedLevelName);
	}

	[Fact]
	public void Paint()
	{
		GUI_Texture_Slide first = null, second = null;
		Renderer part = null;
		Enter("Selection", () =>
		{
			first = Btn<GUI_Texture_Slide>(10, typeof(Selection_Button_Color_01));
			second = Btn<GUI_Texture_Slide>(20, typeof(Selection_Button_Color_02));
			part = Game.Object("Body", typeof(Renderer), typeof(Player_Color)).renderer;
		}, () => PlayerPrefs.SetInt("color", 8));
		Host.Run(0.6f);
		Assert.Equal((Color)new Color32(106, 139, 0, 255), part.material.color);
		Click(first);
		// The first color button saves 1 and paints the body black; the second paints it with
		// another color.
		Assert.Equal(1, PlayerPrefs.GetInt("color"));
		Assert.Equal((Color)new Color32(0, 0, 0, 255), part.material.color);
		Click(second);
		Assert.Equal((Color)new Color32(167, 46, 0, 255), part.material.color);
	}

	[Fact]
	public void Wheels()
	{
		var wheels = new Transform[4];
		GUI_Texture_Slide wheel = null, size = null;
		Enter("Selection", () =>
		{
			GameObject[] prefabs = Prefabs(10, typeof(Wheels_obj));
			for (int i = 0; i < 4; i++)
			{
				var w = Game.Add<Player_Wheel>("Wheel");
				w.wheel_obj = prefabs;
				wheels[i] = w.transform;
			}
			wheel = Btn<GUI_Texture_Slide>(10, typeof(Selection_Button_Wheel));
			size = Btn<GUI_Texture_Slide>(20, typeof(Selection_Button_Wheel_Size));
		}, () => { PlayerPrefs.SetInt("wheel", 10); PlayerPrefs.SetFloat("wheel_size", 1.28f); });
		Host.Run(0.6f);
		// Wheel 10 shows prefab P9, the prefab at index wheel - 1, on all four wheel holders.
		Assert.All(wheels, w => Assert.Equal(new[] { "P9(Clone)" }, Children(w)));
		Click(wheel);
		// One more frame so the swapped wheels have replaced the old ones.
		Host.Step();
		Assert.All(wheels, w => Assert.Equal(new[] { "P0(Clone)" }, Children(w)));
		// From 10, a click wraps to 1, so every holder shows P0.
		Assert.Equal(1, PlayerPrefs.GetInt("wheel"));

		Click(size);
		Assert.Equal(1.32f, PlayerPrefs.GetFloat("wheel_size"), 4);
		Assert.Equal(-0.07087275f, PlayerPrefs.GetFloat("height"), 5);
		// Each size click updates "wheel_size" and the saved "height". The wheel's y scale is the
		// size times 1.3.
		Assert.Equal(1.32f * 1.3f, wheels[0].localScale.y, 4);
		Click(size);
		Assert.Equal(1.325f, PlayerPrefs.GetFloat("wheel_size"), 4);
		Click(size);
		// Sizes go 1.28 → 1.32 → 1.325, and the next click wraps to 1.04.
		Assert.Equal(1.04f, PlayerPrefs.GetFloat("wheel_size"));
	}

	[Fact]
	public void Spoiler()
	{
		Player_Spoiler spoiler = null;
		GUI_Texture_Slide button = null;
		Enter("Selection", () =>
		{
			spoiler = Game.Add<Player_Spoiler>("Spoiler_Holder");
			spoiler.spoiler_obj = Prefabs(10);
			button = Btn<GUI_Texture_Slide>(10, typeof(Selection_Button_Spoiler));
		}, () => PlayerPrefs.SetInt("spoiler", 10));
		Host.Run(0.6f);
		// The saved spoiler 10 is shown as a child named "spoiler" made from prefab index 9.
		Assert.Equal(9, spoiler.transform.Find("spoiler").gameObject.layer);
		Click(button);
		Assert.Equal(1, spoiler.transform.childCount);
		Assert.Equal(0, spoiler.transform.Find("spoiler").gameObject.layer);
		// A click wraps 10 to 1, so prefab 0 replaces the old spoiler and only one child remains.
		Assert.Equal(1, PlayerPrefs.GetInt("spoiler"));
	}

	[Fact]
	public void Height()
	{
		GUI_Texture_Slide button = null;
		Enter("Selection", () => button = Btn<GUI_Texture_Slide>(10, typeof(Selection_Button_Height)));
		Host.Run(0.6f);
		// With no saved height, 7 clicks reach 8, so the count starts at 1 and rises by one per
		// click.
		for (int i = 0; i < 7; i++) Click(button);
		Assert.Equal(8, PlayerPrefs.GetInt("height"));
		Click(button);
		Click(button);
		Assert.Equal(10, PlayerPrefs.GetInt("height"));
		Click(button);
		// Two more clicks reach 10; the next wraps to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("height"));
	}

	[Fact]
	public void Shirts()
	{
		Player_Selection_Tee_Texture tee = null;
		Selection_Button_Left_Tee left = null;
		Selection_Button_Right_Tee right = null;
		Selection_Tee_Button_BuyNow buy = null;
		Selection_Tee_Button_Next next = null;
		Selection_Tee_Info_Price price = null;
		Enter("Selection", () =>
		{
			tee = Shirt(4);
			left = Btn<Selection_Button_Left_Tee>(10);
			right = Btn<Selection_Button_Right_Tee>(20);
			right.objectQTY = 3;
			buy = Btn<Selection_Tee_Button_BuyNow>(30);
			buy.buy = new AudioClip();
			next = Btn<Selection_Tee_Button_Next>(40);
			next.loading = Game.Prefab("Loading");
			price = Btn<Selection_Tee_Info_Price>(50);
		}, () => { PlayerPrefs.SetInt("player_tee", 2); PlayerPrefs.SetInt("player_tee_02", 1); });
		Controller.totalAmount = 5000;
		// The shirt shows texture index 2, the same number as "player_tee".
		Assert.Same(tee.texture[2], tee.renderer.material.mainTexture);
		Assert.Equal("3000", Text(price));
		Assert.False(Shown(buy));
		Click(right);
		Assert.Same(tee.texture[3], tee.renderer.material.mainTexture);
		Assert.Equal(3, PlayerPrefs.GetInt("player_tee"));
		Assert.Equal("4000", Text(price));
		// Shirt 3 is not owned, so Next hides and the price reads 4000.
		Assert.False(Shown(next));
		Click(buy);
		// 5000 minus 4000 leaves 1000, shirt 3 is marked owned, the clip plays once and the buy
		// button hides.
		Assert.Equal(1000f, Controller.totalAmount);
		Assert.Equal(1, PlayerPrefs.GetInt("player_tee_03"));
		Assert.Equal(new[] { buy.buy }, buy.audio.played);
		Assert.False(Shown(buy));
		Click(next);
		// Once the shirt is owned, Next works and creates Loading after 0.1 s.
		Host.Run(0.1f);
		Assert.True(GameObject.Find("Loading(Clone)"));
		Click(left);
		Assert.Same(tee.texture[2], tee.renderer.material.mainTexture);
	}

	[Fact]
	public void Model_placement()
	{
		GameObject holder = null, old = null, model = null;
		Enter("Selection", () =>
		{
			holder = new GameObject("player_selection_holder");
			old = new GameObject("Player_Object_Selection");
			old.transform.parent = holder.transform;
			model = Game.Object("Model", typeof(Player_Selection));
		});
		// In Selection, Player_Selection moves under the holder, takes the old model's name and
		// removes that old model.
		Assert.Same(holder.transform, model.transform.parent);
		Assert.Equal("Player_Object_Selection", model.name);
		Assert.False(old);
	}

	[Fact]
	public void Location()
	{
		GUI_Texture_Slide play = null, back = null, movie = null, promotion = null;
		var locks = new Level_Lock[4];
		GameObject old = null, level = null;
		Enter("Location", () =>
		{
			play = Btn<GUI_Texture_Slide>(10, typeof(Location_Button_Play));
			play.GetComponent<Location_Button_Play>().loading = Game.Prefab("Loading");
			back = Btn<GUI_Texture_Slide>(20, typeof(Location_Button_Back));
			movie = Btn<GUI_Texture_Slide>(30, typeof(Location_Button_WatchAMovie));
			promotion = Btn<GUI_Texture_Slide>(40, typeof(Location_Button_CrossPromotion));
			for (int i = 0; i < 4; i++)
			{
				locks[i] = Btn<Level_Lock>(50 + 10 * i);
				locks[i].level = i + 1;
			}
			Home(typeof(Location_Button_Home));
			old = new GameObject("level");
			level = Game.Object("Chosen", typeof(Location_Selection));
		});
		void Again() { Application.LoadLevel("Location"); Host.Run(0.6f); }
		Host.Run(0.6f);
		// Location_Selection renames its object to "level" and removes the object that had that
		// name before.
		Assert.Equal("level", level.name);
		Assert.False(old);
		Click(movie);
		Click(promotion);
		// The movie and promotion buttons each play their sound.
		Assert.True(movie.audio.isPlaying && promotion.audio.isPlaying);
		Click(play);
		Assert.True(GameObject.Find("Loading(Clone)"));
		Click(back);
		Assert.Equal("Selection", Application.loadedLevelName);
		// From Location, Escape goes back to Selection, while the home button goes to MainMenu.
		Leave(Again, "Selection", "MainMenu");
		for (int i = 0; i < 4; i++)
		{
			Again();
			Click(locks[i]);
			// Lock i+1 loads Level_0 followed by i+1, e.g. the lock with level 3 loads Level_03.
			Assert.Equal("Level_0" + (i + 1), Application.loadedLevelName);
		}
	}

	[Fact]
	public void A_bike_or_shirt_not_owned_stays_locked_with_too_little_money()
	{
		Selection_Button_BuyNow buy = null;
		Selection_Tee_Button_BuyNow teeBuy = null;
		Selection_Button_Next_GUI next = null;
		Enter("Selection", () =>
		{
			Holder();
			buy = Btn<Selection_Button_BuyNow>(10);
			buy.cant = new AudioClip();
			Shirt(3);
			teeBuy = Btn<Selection_Tee_Button_BuyNow>(20);
			teeBuy.cant = new AudioClip();
			next = Btn<Selection_Button_Next_GUI>(30);
		}, () => { PlayerPrefs.SetInt("player", 2); PlayerPrefs.SetInt("player_tee", 2); });
		Controller.totalAmount = 2000;
		// Next hides while the chosen bike is not owned.
		Assert.False(Shown(next));
		Click(buy);
		Click(teeBuy);
		Assert.Equal(2000f, Controller.totalAmount);
		Assert.Equal(0, PlayerPrefs.GetInt("player_02") + PlayerPrefs.GetInt("player_tee_02"));
		Assert.Equal(new[] { buy.cant }, buy.audio.played);
		Assert.Equal(new[] { teeBuy.cant }, teeBuy.audio.played);
		// Money and ownership stay as they were. Only the "cant" clip plays, once per button, and
		// both buy buttons stay shown.
		Assert.True(Shown(buy) && Shown(teeBuy));
	}

	[Fact]
	public void Back_and_Play_wait_while_a_question_shows()
	{
		Selection_Button_Back_GUI back = null;
		GUI_Texture_Slide play = null;
		// The Exit script hangs under an object named "Question". The test expects that object to
		// be gone after Escape.
		void Question() => Game.Add<Question_Rate_Button_Exit>("Exit").transform.parent = new GameObject("Question").transform;
		Enter("Selection", () =>
		{
			back = Btn<Selection_Button_Back_GUI>(10);
			play = Btn<GUI_Texture_Slide>(20, typeof(Selection_Button_Play));
			Question();
		});
		Host.Run(0.6f);
		Click(back);
		Click(play);
		Host.Key(KeyCode.Escape);
		Host.Step(2);
		// While the question exists, Back, Play and the Escape press do not change the scene; the
		// Escape press closes the question.
		Assert.Equal("Selection", Application.loadedLevelName);
		Assert.False(GameObject.Find("Question"));
		Click(back);
		// With the question gone, Back works again.
		Assert.Equal("MainMenu", Application.loadedLevelName);

		Enter("Location", () =>
		{
			play = Btn<GUI_Texture_Slide>(10, typeof(Location_Button_Play));
			play.GetComponent<Location_Button_Play>().loading = Game.Prefab("Loading");
			Question();
		});
		Host.Run(0.6f);
		Click(play);
		// The question also stops Location's play button from creating Loading.
		Assert.False(GameObject.Find("Loading(Clone)"));
	}

	[Fact]
	public void Shirt_buttons_show_in_portrait_as_in_landscape()
	{
		Selection_Button_Right_Tee right = null;
		Selection_Tee_Button_BuyNow buy = null;
		Enter("Selection", () =>
		{
			Shirt(3);
			right = Btn<Selection_Button_Right_Tee>(10);
			right.objectQTY = 2;
			buy = Btn<Selection_Tee_Button_BuyNow>(20);
		});
		// The portrait screen is set after the scene starts and holds for the rest of the test.
		Host.SetScreen(1080, 1920, ScreenOrientation.Portrait);
		Host.Step();
		Assert.False(Shown(buy));
		Click(right);
		Assert.Equal(2, Player_Selection_Tee_Texture.tee);
		Assert.True(Shown(buy));
		// With objectQTY 2, one right click reaches shirt 2, the last one. Shirt 2 is not owned,
		// so buy shows and right hides.
		Assert.False(Shown(right));
	}

	[Fact]
	public void Outside_the_garage_the_model_stays_where_it_is()
	{
		GameObject model = null;
		Enter("Location", () =>
		{
			new GameObject("player_selection_holder");
			model = Game.Object("Model", typeof(Player_Selection));
		});
		// In Location the model keeps no parent and its own name, even though a holder exists.
		Assert.Null(model.transform.parent);
		Assert.Equal("Model", model.name);
	}
}
