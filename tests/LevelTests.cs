/*
 * Tests for in-level scripts: police and rival cars, road and scenery emitters, road blocks,
 * pause, cameras, followers, horn and siren. Each test resets the engine, places a tagged Player
 * object and the script under test, then runs simulated time and checks positions, spawned clones,
 * flags on Controller and Player_Handle, and sounds. The helpers at the end create the shared
 * pieces: a player, triggers, a rival prefab with its child objects, bullets that overlap
 * everything, road pieces, road blocks, buttons and a pause menu.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void Police()
	{
		Game.Reset();
		Controller.police = true;
		Player(new Vector3(3, 0, 50));
		Police police = Game.Add<Police>("Police");
		// Starting at the origin with the police flag set, after 2 s the car has moved close to
		// the player's x of 3.
		Host.Run(2);
		Assert.InRange(police.transform.position.x, 2.79f, 2.84f);
		Host.Run(8);
		// After 10 s the car sits at z 47, 3 behind the player at 50.
		Assert.Equal(47f, police.transform.position.z, 1);
		Host.Run(10.9f);
		Assert.True(police);
		Assert.True(Controller.police);
		Host.Run(0.3f);
		// The car is still there at 20.9 s. By 21.2 s it is gone and Controller.police is false.
		Assert.False(police);
		Assert.False(Controller.police);
	}

	[Fact]
	public void Police_closes_in_from_the_right_rests_within_0_2_and_keeps_its_gap_without_the_flag()
	{
		Game.Reset();
		Player(new Vector3(1, 0, 10));
		Police right = Game.Add<Police>("Police");
		right.transform.position = new Vector3(3, 0, 0);
		Police near = Game.Add<Police>("Police");
		near.transform.position = new Vector3(1.15f, 0, 0);
		Host.Run(5);
		Assert.InRange(right.transform.position.x, 1.16f, 1.2f);
		// Without the flag, the right car closes to within 0.2 of x 1 but stays more than 0.15
		// away. The car already 0.15 away keeps its x and sits 1 behind the player.
		Assert.Equal(new Vector3(1.15f, 0, 9), near.transform.position);
	}

	[Fact]
	public void Rival()
	{
		Game.Reset();
		GameObject player = Player(new Vector3(1, 0, 0));
		// The player's collider is widened to cover the whole road, so the rival's trigger
		// overlaps it wherever it drives.
		player.collider.size = new Vector3(20, 1, 1000);
		var emitter = Game.Add<Challenger_Emitter>("Challenger_Emitter");
		emitter.transform.position = new Vector3(2, 0, 0);
		emitter.challenger = new[] { RivalPrefab() };
		Host.Run(9.9f);
		while (!GameObject.Find("Challenger") && Time.time < 20) Host.Step();
		// The first rival appears between 10 and 13.1 s. It starts 60 ahead of the emitter, in the
		// emitter's lane.
		Assert.InRange(Time.time, 10f, 13.1f);
		Transform rival = GameObject.Find("Challenger").transform;
		Assert.Equal(new Vector3(2, 0, 60), rival.position);
		Host.Run(1);
		Assert.Equal(89f, rival.position.z, 2);
		// One second later the rival is at z 89, 29 units on, and the player has been pushed to x
		// -5.
		Assert.Equal(-5f, player.transform.position.x, 2);
		Assert.Equal(0.2f, rival.Find("Challenger_Object").localPosition.y);
		var paint = rival.Find("Body").GetComponent<Challenger_Color>();
		Color32[] colors = { new Color32(0, 0, 0, 255), new Color32(135, 0, 0, 255), new Color32(6, 32, 76, 255), new Color32(110, 110, 110, 255) };
		// Challenger_Color maps color 1 to 4 onto the four colors in this order; index color - 1
		// picks the expected one.
		Assert.Equal((Color)colors[paint.color - 1], paint.renderer.material.color);
		for (int i = 1; i < 5; i++)
		{
			paint.color = i;
			Host.Step();
			Assert.Equal((Color)colors[i - 1], paint.renderer.material.color);
		}
		Assert.Equal(3.651f, rival.position.x, 2);
		var lane = Trigger<Vehicles_Challenger_Detector>("Vehicle", new Vector3(0, 0, rival.position.z + 5));
		lane.challenger_position_A = lane.challenger_position_B = 2;
		Host.Run(2);
		// The lane trigger 5 ahead, with both positions set to 2, moves the rival from x 3.651 to
		// about 0.628 within 2 s.
		Assert.Equal(0.628f, rival.position.x, 2);
		Host.Run(17);
		// By about 32 s a second rival has been spawned.
		Assert.Equal(2, Host.SceneObjects().Count(g => g.name == "Challenger"));
	}

	[Fact]
	public void Rival_bullets_cost_1_2_and_30_health_then_it_dies_slows_pushes_right_and_goes_4_behind()
	{
		Game.Reset();
		GameObject player = Player(new Vector3(5, 0, 0));
		// A wide collider so that the rival overlaps the player wherever it is.
		player.collider.size = new Vector3(40, 1, 1000);
		var rival = ((GameObject)UnityEngine.Object.Instantiate(RivalPrefab())).GetComponent<Challenger>();
		Host.Step();
		Bullet("Bullet_01");
		Bullet("Bullet_02");
		Host.Step();
		// Bullets 01 and 02 cost 1 and 2 health, leaving 17, and each bullet is removed when it
		// hits.
		Assert.Equal(17, rival.health);
		Assert.DoesNotContain(Host.SceneObjects(), g => g.tag.StartsWith("Bullet"));
		Bullet("Bullet_03");
		Host.Step(2);
		Assert.True(rival.dead);
		Assert.False(rival.transform.Find("Challenger_Weapon_Emitter"));
		Assert.Equal(new[] { "Hit(Clone)", "Hit(Clone)", "Hit(Clone)", "Blast(Clone)", "Score(Clone)" },
			Enumerable.Range(0, rival.transform.childCount).Select(i => rival.transform.GetChild(i).name).Where(n => n.Contains("(")));
		Assert.Equal(rival.transform.position.y + 0.3f, rival.transform.Find("Score(Clone)").position.y, 4);
		Assert.True(rival.audio.isPlaying);
		Bullet("Bullet_01");
		Vector3 at = rival.transform.position;
		float pushed = player.transform.position.x;
		Host.Run(1);
		Assert.Equal(-13, rival.health);
		Assert.Equal(new Vector3(at.x, 0, at.z + 6), rival.transform.position);
		// The bullet fired after death does not change the health of 17 - 30 = -13. Within 1 s the
		// dead rival moves 6 ahead at y 0, and the player is pushed 6 to the right.
		Assert.Equal(pushed + 6, player.transform.position.x, 2);
		player.transform.position = new Vector3(5, 0, at.z + 10.2f);
		Host.Step();
		// Once the player is 4.2 ahead of the rival, the rival is removed.
		Assert.False(rival);
	}

	[Fact]
	public void Road_and_scenery()
	{
		Game.Reset();
		GameObject player = Player(Vector3.zero);
		var pieces = new GameObject[6];
		for (int i = 0; i < 6; i++) pieces[i] = Piece(Host.Prefab("Road" + i), pieces);
		// The pieces from Road0 to Road5 have their Creator 40 ahead of their own position. The
		// Road object at the origin gets one too, with the same list and a distance of 50.
		Piece(Game.Object("Road"), pieces);
		GamePlayController.level_number = 2;
		Controller.canPlay = true;
		var blocks = Game.Add<RoadBlock_Emitter>("RoadBlock_Emitter");
		blocks.transform.position = new Vector3(2, 0, 60);
		// Emitting blocks needs canPlay, which is set above.
		blocks.roadblock = Enumerable.Repeat(Host.Prefab("Block"), 27).ToArray(); // Start sets roadblockQTY to 27
		var skates = Game.Add<Skate_Emitter>("Skate_Emitter");
		skates.transform.position = new Vector3(1, 0.5f, 30);
		skates.skate = Host.Prefab("Skate");
		Host.Step();
		player.transform.position = new Vector3(0, 0, 40);
		Host.Step();
		// Level 2 and the player reaching the Creator at z 40 place Road2 at z 50. The used
		// Creator is then removed.
		Assert.Equal(50f, GameObject.Find("Road2(Clone)").transform.position.z);
		Assert.Null(GameObject.Find("Road/Creator"));
		GamePlayController.level_number = 3;
		Host.Step();
		player.transform.position = new Vector3(0, 0, 90);
		Host.Step();
		// Level 3 and the player reaching the clone's Creator at z 90 place Road3 at z 100.
		Assert.Equal(100f, GameObject.Find("Road3(Clone)").transform.position.z);
		// The skate appears as a child of its emitter, 0.04 above it.
		Assert.Equal(new Vector3(1, 0.54f, 30), skates.transform.Find("Skate(Clone)").position);
		Host.Run(0.2f);
		// Within 0.2 s a block is placed at the emitter's own position.
		Assert.Equal(new Vector3(2, 0, 60), GameObject.Find("Block(Clone)").transform.position);
	}

	[Fact]
	public void Scenery_emitters_ride_ahead_of_the_player_in_their_lanes_and_one_stops_after_a_crash()
	{
		Game.Reset();
		Player(new Vector3(0, 0, 100));
		var creator = Game.Add<Object_Creator>("Object_Creator");
		creator.@object = new[] { Host.Prefab("Tree") };
		// Trees are spawned every 1 s in lanes 1 to 4.
		creator.intervalA = creator.intervalB = 1;
		(creator.position01, creator.position02, creator.position03, creator.position04) = (1, 2, 3, 4);
		var holder = Game.Add<ObjectsEmitterHolder>("ObjectsEmitterHolder");
		(holder.position01, holder.position02, holder.position03, holder.position04) = (5, 6, 7, 8);
		// The holder stays 20 ahead of the player, and its child emitter spawns rocks every 1 s in
		// lanes 5 to 8.
		holder.distanceFromPlayer = 20;
		var emitter = Game.Add<ObjectsEmitter>("ObjectsEmitter");
		emitter.transform.parent = holder.transform;
		emitter.@object = new[] { Host.Prefab("Rock") };
		emitter.Interval01 = emitter.Interval02 = 1;
		Host.Run(2.1f);
		Assert.All(Clones("Tree"), p => Assert.Equal(new Vector3(Mathf.Round(p.x), 0, 110), p));
		Assert.Contains(Clones("Tree").Single().x, new[] { 1f, 2f, 3f, 4f });
		// After 2.1 s there is one tree 10 ahead at z 110 in one lane, and two rocks at z 120 in
		// the holder's lanes.
		Assert.All(Clones("Rock"), p => Assert.Contains(p, new[] { 5, 6, 7, 8 }.Select(x => new Vector3(x, 0, 120))));
		Assert.Equal(2, Clones("Rock").Length);
		Player_Handle.crashed = true;
		var lanes = new System.Collections.Generic.SortedSet<float>();
		for (int i = 0; i < 150; i++, Host.Run(0.2f)) lanes.UnionWith(new[] { creator.transform.position.x, holder.transform.position.x });
		// Over 30 s after the crash, the creator and the holder between them visit all eight
		// lanes.
		Assert.Equal(new float[] { 1, 2, 3, 4, 5, 6, 7, 8 }, lanes);
		Assert.Equal(2, Clones("Rock").Length);
		// After the crash rocks stop at 2 while trees keep coming, more than 20 of them.
		Assert.True(Clones("Tree").Length > 20);
	}

	[Fact]
	public void Road_blocks_play_within_their_reach_of_the_player_or_after_their_delay()
	{
		Game.Reset();
		GameObject player = Player(Vector3.zero);
		GameObject far04 = Block<RoadBlocK_04_B>(27), near06 = Block<RoadBlocK_06>(16), far12 = Block<RoadBlocK_12>(17);
		GameObject behind = Block<RoadBlocK_06>(-2), late05 = Block<RoadBlocK_05>(100), late11 = Block<RoadBlocK_11>(100);
		Host.Step();
		Assert.True(near06.animation.isPlaying);
		// On the first frame only the block 16 ahead plays. Those at 17 and 27 do not, and the 06
		// block's sound starts within 0.2 s.
		Assert.False(far04.animation.isPlaying || far12.animation.isPlaying);
		Host.Run(0.2f);
		Assert.True(near06.audio.isPlaying);
		player.transform.position = new Vector3(0, 0, 1);
		Host.Run(1.1f);
		Assert.True(far04.animation.isPlaying && far12.animation.isPlaying);
		// With the player at z 1, both far blocks animate within 1.1 s. The 04 block's sound
		// follows 0.15 s later, and the block behind the player never plays.
		Assert.False(far04.audio.isPlaying || behind.animation.isPlaying);
		Host.Run(0.15f);
		Assert.True(far04.audio.isPlaying);
		Host.Run(0.6f);
		// The blocks 100 ahead start by about 2.05 s even though they are out of reach.
		Assert.True(late05.animation.isPlaying && late11.animation.isPlaying);
	}

	[Fact]
	public void Out_of_play_no_road_block_is_placed_and_road_block_vehicles_wait()
	{
		Game.Reset();
		var emitter = Game.Add<RoadBlock_Emitter>("RoadBlock_Emitter");
		emitter.roadblock = Enumerable.Repeat(Host.Prefab("Block"), 27).ToArray();
		var car = Game.Add<RoadBlock_Vehicles>("RoadBlock_Vehicles");
		car.transform.position = new Vector3(0, 0, 50);
		Host.Run(1);
		// Without canPlay no block is placed and the car stays at z 50.
		Assert.Empty(Clones("Block"));
		Assert.Equal(50f, car.transform.position.z);
		Controller.canPlay = true;
		Host.Run(1);
		Assert.Empty(Clones("Block"));
		// Once in play the car moves back 2 to 5 units within 1 s, and still no block is placed.
		Assert.InRange(car.transform.position.z, 44.9f, 48.1f);
	}

	[Fact]
	public void Pause()
	{
		Game.Reset();
		Controller.canPlay = true;
		GameObject menu = PauseMenu();
		Game.Add<Pause>("Pause").pause = menu;
		var pause = Button<Pause_Button_Pause>("Pause_Button", 400);
		pause.pause = menu;
		Host.Step();
		Host.Click(pause.GetComponent<Location_Button_Next_GUI>());
		Host.Step(3);
		Assert.True(GameObject.Find("Pause_Menu(Clone)"));
		// Pausing mutes audio, clears canPlay, sets paused and stops time; Time.time then does not
		// advance over a frame.
		Assert.Equal((0f, false, true, 0f), (AudioListener.volume, Controller.canPlay, Controller.paused, Time.timeScale));
		float time = Time.time;
		Host.Step();
		Assert.Equal(time, Time.time);
		Host.Click(GameObject.Find("Pause_Menu(Clone)/Resume").GetComponent<Location_Button_Next_GUI>());
		Host.Step(2);
		Assert.False(GameObject.Find("Pause_Menu(Clone)"));
		// Resume removes the menu and puts back volume, canPlay and time.
		Assert.Equal((1f, true, false, 1f), (AudioListener.volume, Controller.canPlay, Controller.paused, Time.timeScale));
		Host.Key(KeyCode.Escape);
		Host.Step(3);
		Host.Click(GameObject.Find("Pause_Menu(Clone)/Home").GetComponent<Location_Button_Next_GUI>());
		Host.Step(2);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Escape opens the menu again. Home loads MainMenu with audio, pause and time set back.
		Assert.Equal((1f, false, 1f), (AudioListener.volume, Controller.paused, Time.timeScale));
	}

	[Fact]
	public void Escape_pauses_nothing_out_of_play_and_in_the_pause_menu_goes_home_unpaused()
	{
		Game.Reset();
		Game.Add<Pause>("Pause").pause = PauseMenu();
		Host.Key(KeyCode.Escape);
		Host.Step(3);
		// Escape does nothing while canPlay is false.
		Assert.Null(GameObject.Find("Pause_Menu(Clone)"));
		Controller.canPlay = true;
		Host.Key(KeyCode.Escape);
		Host.Step(3);
		Assert.True(GameObject.Find("Pause_Menu(Clone)"));
		Assert.Equal((0f, false, true, 0f), (AudioListener.volume, Controller.canPlay, Controller.paused, Time.timeScale));
		Host.Key(KeyCode.Escape);
		Host.Step(3);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// A second Escape inside the menu goes straight to MainMenu, unpaused.
		Assert.Equal((1f, false, 1f), (AudioListener.volume, Controller.paused, Time.timeScale));
	}

	[Fact]
	public void Cameras()
	{
		Game.Reset();
		Controller.canPlay = true;
		var button = Game.Add<Button_Camera>("Button_Camera");
		button.cam01 = Game.Add<Camera>("Camera01");
		button.cam02 = Game.Add<Camera>("Camera02");
		button.pov = Host.Prefab("POV");
		Host.Step();
		Host.Click(button);
		Host.Step(2);
		Assert.Equal((false, true), (button.cam01.enabled, button.cam02.enabled));
		Assert.True(GameObject.Find("POV(Clone)"));
		Host.Click(button);
		Host.Step(2);
		Assert.Equal((true, false), (button.cam01.enabled, button.cam02.enabled));
		// Each click swaps the cameras: the second camera comes with a POV clone, and the first
		// camera comes without it.
		Assert.Null(GameObject.Find("POV(Clone)"));
		Host.Click(button);
		Host.Step(2);
		Player_Handle.crashed = true;
		Host.Step();
		Assert.Equal((true, false), (button.cam01.enabled, button.cam02.enabled));
		// A crash turns the view back to the first camera and removes the POV.
		Assert.Null(GameObject.Find("POV(Clone)"));
		Host.Click(button);
		Host.Step(3);
		// After the crash a click still switches to the second camera.
		Assert.Equal((false, true), (button.cam01.enabled, button.cam02.enabled));
	}

	[Fact]
	public void Followers_keep_their_offsets_until_a_crash_then_the_background_and_view_points_drift_on()
	{
		Game.Reset();
		GameObject player = Player(new Vector3(1, 2, 3));
		var follow = Game.Add<FollowPlayer>("FollowPlayer");
		follow.x = follow.y = follow.z = true;
		var back = Game.Add<BackGround>("BackGround");
		back.x = back.y = back.z = true;
		var shadow = Game.Add<Player_Shadow>("Player_Shadow");
		shadow.x = shadow.z = true;
		Transform point = Game.Add<Camera_Point>("Camera_Point").transform, view = Game.Add<ViewPoint>("ViewPoint").transform;
		Host.Step();
		// Each follower keeps an offset of (10, 10, 10) from the player, but y is followed only
		// once cameraFollow is set.
		Assert.Equal(new Vector3(11, 0, 13), follow.transform.position);
		Player_Handle.cameraFollow = true;
		Host.Step();
		Assert.Equal(new Vector3(11, 12, 13), follow.transform.position);
		Assert.Equal(new Vector3(11, 12, 13), back.transform.position);
		Assert.Equal(new Vector3(11, 0, 13), shadow.transform.position);
		// Camera_Point and ViewPoint stay at the origin while the player is not moving.
		Assert.Equal(Vector3.zero, point.position + view.position);
		Player_Handle.crashed = true;
		player.transform.position = Vector3.zero;
		Host.Run(3);
		Assert.Equal(new Vector3(11, 12, 13), follow.transform.position);
		Assert.Equal(new Vector3(11, 0, 13), shadow.transform.position);
		// After the crash, the follower and the shadow hold still while the background moves from
		// z 13 to 37 in 3 s (8 per second). The camera points also move forward.
		Assert.Equal(37f, back.transform.position.z, 3);
		Assert.InRange(point.position.z, 16f, 16.2f);
		Assert.InRange(view.position.z, 10f, 10.2f);
	}

	[Fact]
	public void Camera_placers_take_the_screen_s_place_lock_x_and_turn_to_their_targets()
	{
		Game.Reset();
		var main = Game.Add<MainCamera>("MainCamera");
		(main.x_Landscape, main.y_Landscape, main.z_Landscape, main.x_Portrait, main.y_Portrait, main.z_Portrait) = (1, 2, 3, 4, 5, 6);
		Transform locked = Game.Add<Camera_Lock_X>("Camera_Lock_X").transform;
		locked.position = new Vector3(9, 1, 1);
		Game.Object("Target_Y").transform.position = new Vector3(1, 0, 0);
		Game.Object("Target_X").transform.position = new Vector3(10, 0, 0);
		Transform left = Game.Add<LookAt>("LookAt").transform, right = Game.Add<LookAt>("LookAt").transform, looker = Game.Add<LookAt_Player_Object>("LookAt_Player_Object").transform;
		(left.position, right.position) = (new Vector3(-3, 0, 0), new Vector3(5, 0, 0));
		var smooth = Game.Add<SmoothFollow>("SmoothFollow");
		smooth.target = Game.Object("Target").transform;
		smooth.target.position = new Vector3(0, 0, 50);
		Host.Step();
		Assert.Equal(new Vector3(1, 2, 3), main.transform.position);
		// Camera_Lock_X changes only x; the Target objects are the only other objects in the
		// scene.
		Assert.Equal(new Vector3(2, 1, 1), locked.position);
		Assert.Equal(Vector3.right, looker.forward);
		Host.SetScreen(1080, 1920, ScreenOrientation.Portrait);
		Host.Run(1);
		// In portrait the main camera takes its portrait coordinates.
		Assert.Equal(new Vector3(4, 5, 6), main.transform.position);
		Assert.InRange(left.position.x, 0.93f, 1.07f);
		// Both LookAt objects end near x 1 within 1 s, one starting from each side.
		Assert.InRange(right.position.x, 0.93f, 1.07f);
		Vector3 cam = smooth.transform.position;
		Assert.Equal(new Vector3(0, cam.y, 40), cam);
		Assert.InRange(cam.y, 4f, 4.5f);
		// SmoothFollow settles 10 behind its target at a height of 4 to 4.5, looking at it.
		Assert.Equal((smooth.target.position - cam).normalized, smooth.transform.forward);
	}

	[Fact]
	public void Horn_and_siren()
	{
		Game.Reset();
		GameObject horn = Game.Object("Button_Horn", typeof(AudioSource), typeof(Button_Horn));
		var giro = Game.Object("Button_Giro", typeof(AudioSource), typeof(Button_Giro)).GetComponent<Button_Giro>();
		giro.xPositionLandScape = 100;
		Host.Step();
		Assert.True(horn.audio.isPlaying);
		Host.Click(horn.GetComponent<Button_Horn>());
		Host.Step(2);
		// The horn plays from the start. Each click toggles it and saves "siren" as 1 when stopped
		// and 0 when playing.
		Assert.Equal((false, 1), (horn.audio.isPlaying, PlayerPrefs.GetInt("siren")));
		Host.Click(horn.GetComponent<Button_Horn>());
		Host.Step(2);
		Assert.Equal((true, 0), (horn.audio.isPlaying, PlayerPrefs.GetInt("siren")));
		Host.Click(giro);
		Host.Step(2);
		Assert.True(Controller.giro);
		Assert.True(giro.audio.isPlaying);
		Host.Run(0.55f);
		Assert.True(Controller.giro);
		Host.Run(0.1f);
		// The giro click sets Controller.giro and plays its sound. The flag clears between 0.55
		// and 0.65 s after the click.
		Assert.False(Controller.giro);
	}

	[Fact]
	public void A_saved_siren_of_1_starts_silent_and_giro_ignores_clicks_while_held()
	{
		Game.Reset();
		PlayerPrefs.SetInt("siren", 1);
		GameObject horn = Game.Object("Button_Horn", typeof(AudioSource), typeof(Button_Horn));
		var giro = Game.Object("Button_Giro", typeof(AudioSource), typeof(Button_Giro)).GetComponent<Button_Giro>();
		giro.xPositionLandScape = 100;
		Host.Step();
		Assert.False(horn.audio.isPlaying);
		Host.Click(giro);
		Host.Run(0.3f);
		Host.Click(giro);
		Host.Run(0.35f);
		Assert.False(Controller.giro);
		// With "siren" saved as 1 the horn starts silent. A second giro click 0.3 s after the
		// first is ignored: the flag still clears and only one sound plays.
		Assert.Single(giro.audio.played);
	}

	static GameObject Player(Vector3 at)
	{
		// A rigidbody and a box collider so that triggers in the scene register the player.
		GameObject p = Game.Object("Player", typeof(Rigidbody), typeof(BoxCollider));
		p.tag = "Player";
		p.transform.position = at;
		return p;
	}

	static GameObject Child(GameObject parent, GameObject child)
	{
		child.transform.parent = parent.transform;
		return child;
	}

	static T Trigger<T>(string name, Vector3 at) where T : Component
	{
		GameObject g = Game.Object(name, typeof(BoxCollider), typeof(T));
		g.collider.isTrigger = true;
		// Wide and tall but 1 deep in z, so an object passes through it while driving forward.
		g.collider.size = new Vector3(10, 10, 1);
		g.transform.position = at;
		return g.GetComponent<T>();
	}

	static GameObject RivalPrefab()
	{
		GameObject r = Game.Prefab("Rival", typeof(BoxCollider), typeof(Rigidbody), typeof(AudioSource), typeof(Challenger));
		r.tag = "Challenger";
		r.collider.isTrigger = true;
		var c = r.GetComponent<Challenger>();
		(c.shoot_effect, c.shoot_effect_big, c.score_message_big) = (Host.Prefab("Hit"), Host.Prefab("Blast"), Host.Prefab("Score"));
		Child(r, Game.Object("Challenger_Weapon_Emitter"));
		Child(r, Game.Object("Body", typeof(MeshRenderer), typeof(Challenger_Color)));
		// height_min 0.2 gives the model the local y checked in the Rival test.
		Child(r, Game.Object("Model", typeof(Challenger_Object))).GetComponent<Challenger_Object>().height_min = 0.2f;
		return r;
	}

	static void Bullet(string tag)
	{
		GameObject b = Game.Object(tag, typeof(BoxCollider));
		b.tag = tag;
		// The tag names the bullet type. The size makes it overlap a rival anywhere near the
		// player.
		b.collider.size = new Vector3(50, 50, 1000);
	}

	static GameObject Piece(GameObject road, GameObject[] pieces)
	{
		// The creator trigger sits 40 ahead of its road piece and places the next piece 50 further
		// on.
		var creator = Trigger<Level_Creator>("Creator", road.transform.position + new Vector3(0, 0, 40));
		Child(road, creator.gameObject);
		creator.level = pieces;
		creator.distance = 50;
		return road;
	}

	static GameObject Block<T>(float z) where T : Component
	{
		GameObject g = Game.Object(typeof(T).Name, typeof(T), typeof(Animation), typeof(AudioSource));
		g.transform.position = new Vector3(0, 0, z);
		return g;
	}

	static Vector3[] Clones(string name) =>
		Host.SceneObjects().Where(g => g.name == name + "(Clone)").Select(g => g.transform.position).ToArray();

	static T Button<T>(string name, float x) where T : Component
	{
		// The Location_Button_Next_GUI draws the button and takes the clicks. T is the script that
		// acts on them.
		var drawn = Game.Object(name, typeof(Location_Button_Next_GUI), typeof(AudioSource), typeof(T)).GetComponent<Location_Button_Next_GUI>();
		(drawn.xPositionLandScape, drawn.yPositionLandScape, drawn.xSizeLandScape, drawn.ySizeLandScape) = (x, 0, 100, 100);
		return drawn.GetComponent<T>();
	}

	static GameObject PauseMenu()
	{
		GameObject menu = Game.Prefab("Pause_Menu");
		// Resume at x 0 and Home at x 200, so the two buttons do not overlap.
		Child(menu, Button<Pause_Button_Play>("Resume", 0).gameObject);
		Child(menu, Button<Pause_Button_Home>("Home", 200).gameObject);
		return menu;
	}
}
