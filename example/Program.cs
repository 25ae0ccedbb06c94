// The engine's part, and no more: the build list filled with scenes made in code (blank objects
// stand for the art), the frame loop, and a player who clicks Play and Next and tilts the phone.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the game's scenes in code, then drives the frame loop as a player would: it clicks each
/// button once the button has stopped moving, steers the bike by tilt, and prints what happens
/// until the final total is shown.
/// </summary>
static class Program
{
	/// <summary>
	/// Both the Selection scene and Level_01 use this one array, so the bike chosen in the menu
	/// indexes the same prefabs the player rides.
	/// </summary>
	static GameObject[] bikes;

	/// <summary>
	/// Adds each extra type first and T last, then returns the T so the caller can set its fields
	/// in the same expression.
	/// </summary>
	static T Add<T>(GameObject g, params Type[] more) where T : Component
	{
		foreach (Type t in more) g.AddComponent(t);
		return g.AddComponent<T>();
	}
	static T Add<T>(string name, params Type[] more) where T : Component => Add<T>(new GameObject(name), more);
	/// <summary>
	/// Host.Contacts reports an overlap only when at least one of the two colliders is a trigger
	/// and at least one of them has a Rigidbody. The player has a Rigidbody, so coins and cars
	/// marked here raise OnTriggerEnter when they touch it.
	/// </summary>
	static GameObject Trigger(GameObject g) { g.AddComponent<Collider>().isTrigger = true; return g; }

	static void Main()
	{
		UnityEngine.Random.seed = 1;
		bikes = new[] { Host.Prefab("Bike"), Host.Prefab("Bike") }; // the saved bike number (1) is the index
		// Instantiate copies every component, so each clone of a bike also gets its own Animation.
		foreach (GameObject b in bikes) b.AddComponent<Animation>();
		// Controller plays, stops and changes the pitch of music through
		// GetComponent<AudioSource>, so it needs this AudioSource. Its Start loads MainMenu after
		// six seconds.
		Host.Scenes.Add("Boot", () => Add<Controller>("Controller", typeof(AudioSource)));
		Host.Scenes.Add("MainMenu", () =>
		{
			var play = Add<GUI_Texture_Slide>("Play", typeof(Button_Play), typeof(AudioSource));
			play.xPositionLandScape = 800; play.yPositionLandScape = 700; play.xSizeLandScape = 320; play.ySizeLandScape = 160;
		});
		Host.Scenes.Add("Selection", () =>
		{
			Add<Player_Selection_Holder>("player_selection_holder", typeof(AudioSource)).player_object = bikes;
			var next = Add<Selection_Button_Next_GUI>("Next", typeof(AudioSource));
			next.xPositionLandScape = 1500; next.yPositionLandScape = 850; next.xSizeLandScape = 300; next.ySizeLandScape = 150;
			next.loading = Add<Loading_Start>(Host.Prefab("Loading")).gameObject;
		});
		// A null builder gives an empty scene. These names are listed so that loading them by name
		// finds an index, because Host.RequestLoad throws for a name that is not in the list.
		Host.Scenes.Add("Location", null);
		Host.Scenes.Add("Level_01", Level);
		foreach (string name in new[] { "Level_02", "Level_03", "Level_04" }) Host.Scenes.Add(name, null);

		// This only requests the load. Boot is built at the end of the first Host.Step.
		Application.LoadLevel("Boot");
		var seen = new Dictionary<MonoBehaviour, Rect>();
		var clicked = new HashSet<MonoBehaviour>();
		string level = "";
		int second = 0;
		bool crashed = false;
		// The loop runs at most 180 game seconds, which is 10800 frames of 1/60 s each.
		while (Time.time < 180)
		{
			Host.Step();
			if (Application.loadedLevelName != level) Console.WriteLine($"[{Time.time,5:F1}s] loaded {level = Application.loadedLevelName}");
			foreach (DrawnControl d in Host.Drawn.Where(d => d.Owner is GUI_Texture_Slide || d.Owner is Selection_Button_Next_GUI))
			{
				// A button is clicked once it stands still on the screen.
				if (seen.TryGetValue(d.Owner, out Rect r) && r.Equals(d.Rect) && clicked.Add(d.Owner))
				{
					Console.WriteLine($"[{Time.time,5:F1}s] click {d.Owner.GetType().Name} {d.Rect}");
					// Host.Click presses on the next frame and releases on the frame after, so the
					// button reports the click two frames later. clicked.Add keeps the same owner
					// from being clicked twice.
					Host.Click(d.Owner);
				}
				seen[d.Owner] = d.Rect;
			}
			GameObject player = GameObject.Find("Player");
			if (player)
			{
				// Tilt toward the nearest coin or car ahead.
				Vector3 p = player.transform.position;
				Transform aim = Host.SceneObjects().Where(g => g.GetComponent<Coins_Trigger>() || g.GetComponent<Vehicles>())
					.Select(g => g.transform).Where(t => t.position.z > p.z - 0.5f).OrderBy(t => t.position.z).FirstOrDefault();
				// The tilt is half the clamped x gap to the target. A coin 1 unit to the right
				// gives 0.5, a car 5 units to the left gives -0.5, and no target gives 0.
				Input.acceleration = new Vector3(aim ? Mathf.Clamp(aim.position.x - p.x, -1, 1) / 2 : 0, 0, 0);
			}
			// Logs only on the frame where Player_Handle.crashed turns true.
			if (Player_Handle.crashed && !crashed) Console.WriteLine($"[{Time.time,5:F1}s] crash");
			crashed = Player_Handle.crashed;
			// The predicate uses the Unity bool conversion, so objects without the component
			// (null) are skipped.
			var total = Host.SceneObjects().Select(g => g.GetComponent<ScoreTable_Info_Total>()).FirstOrDefault(t => t);
			// counted becomes true once can_count is set and the text shows Controller.total
			// rounded to whole units. For example, a total of 1234.6 must read "1235".
			bool counted = total && total.can_count && total.text == Controller.total.ToString("F0");
			if ((int)Time.time > second || counted)
			{
				second = (int)Time.time;
				// Keeps only texts whose rect overlaps the screen horizontally. A control slid to
				// x = -400 with width 300 ends at -100, so it is left out.
				var texts = Host.Drawn.Where(d => !string.IsNullOrEmpty(d.Text) && d.Rect.x + d.Rect.width > 0 && d.Rect.x < Screen.width)
					.Select(d => $"{d.Owner.GetType().Name} {d.Text}");
				if (texts.Any()) Console.WriteLine($"[{Time.time,5:F1}s] screen: {string.Join(", ", texts)}");
			}
			// Stops only after the block above has printed the screen holding the final total.
			if (counted) break;
		}
		Console.WriteLine($"[{Time.time,5:F1}s] total {Controller.total:F0}, money {Controller.totalAmount:F0}");
	}

	static void Level()
	{
		GameObject effect = Host.Prefab("Effect");
		var player = Add<Player_Handle>("Player", typeof(AudioSource), typeof(Rigidbody), typeof(Collider));
		player.tag = "Player";
		player.transform.position = new Vector3(2.34f, 0, 0);
		player.player = bikes;
		player.effect_crash = player.effect_powerup = effect;
		player.scoretable_restart = Host.Prefab("ScoreTable");
		player.scoretable_restart.AddComponent<AudioSource>();
		// Total is parented under the ScoreTable prefab, so instantiating that prefab copies Total
		// along with it.
		Add<ScoreTable_Info_Total>(Host.Prefab("Total")).transform.parent = player.scoretable_restart.transform;
		Add<Renderer>("player_shadow");
		Add<GamePlayController>("GamePlayController");
		var ready = Add<Ready_GUI>("Ready_GUI");
		ready.text = "Ready";
		ready.go = Host.Prefab("Go_GUI");
		Add<Go_GUI>(ready.go).text = "Go!";
		Add<GamePlay_Info_Score>("GamePlay_Info_Score");
		Add<GamePlay_Info_Distance>("GamePlay_Info_Distance");
		// The coin prefab becomes a trigger with its own AudioSource, so the player can collect it
		// without any physical contact.
		Add<Coins_Emitter_Holder>("Coins_Emitter_Holder").vehicles = new[] { Trigger(Add<Coins_Trigger>(Host.Prefab("Coin"), typeof(AudioSource)).gameObject) };
		var traffic = Add<Vehicles_Emitter_Holder>("Vehicles_Emitter_Holder");
		traffic.time = 90; // the first car comes after the first coin
		traffic.vehicles = new[] { Trigger(Add<Vehicles>(Host.Prefab("Car"), typeof(Vehicles_OtherVehicles_Detector), typeof(AudioSource)).gameObject) };
		traffic.powerup = new[] { Host.Prefab("PowerUp") };
	}
}
