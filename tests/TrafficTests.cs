/*
 * Exercises the gameplay scripts of a road game by building scenes from bare objects, then
 * advancing time with Host.Step and Host.Run and asserting on positions, statics and which objects
 * survive. The helpers build trigger boxes, cars and GUI bars so that each test wires only the
 * fields its scripts read. Every test calls Game.Reset first, and many then set static fields such
 * as Controller.canPlay, Player_Handle.flight or Random.seed by hand, because the scripts read
 * shared static state. Unity's implicit bool on an object is used throughout to tell whether a
 * script destroyed it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

public class TrafficTests
{
	/// <summary>
	/// Prepends BoxCollider so the requested types are added after it, then marks that collider as
	/// a trigger and moves the object to the given point.
	/// </summary>
	static GameObject Box(string name, Vector3 at, params Type[] components)
	{
		GameObject g = Game.Object(name, components.Prepend(typeof(BoxCollider)).ToArray());
		g.collider.isTrigger = true;
		g.transform.position = at;
		return g;
	}

	/// <summary>
	/// Names the box after T and places it at x 1 on the given z, with an AudioSource, so scripts
	/// that play a sound on contact have one.
	/// </summary>
	static GameObject Trigger<T>(float z) where T : Component => Box(typeof(T).Name, new Vector3(1, 0, z), typeof(AudioSource), typeof(T));

	/// <summary>
	/// Unlike Box, adds no collider of its own; the Vehicles script gets an AudioSource beside it.
	/// </summary>
	static GameObject Car(Vector3 at)
	{
		GameObject g = Game.Object("Car", typeof(AudioSource), typeof(Vehicles));
		g.transform.position = at;
		return g;
	}

	/// <summary>
	/// Counts live scene objects by exact name, so clones must be looked up as "Name(Clone)".
	/// </summary>
	static int Count(string name) => Host.SceneObjects().Count(g => g.name == name);

	/// <summary>
	/// Folds the yaw into 0..180 so either turning direction compares alike, e.g. 355 degrees gives
	/// 5 and 30 stays 30.
	/// </summary>
	static float Yaw(Transform t) => t.eulerAngles.y > 180 ? 360 - t.eulerAngles.y : t.eulerAngles.y;

	/// <summary>
	/// Creates the component on a new object named "Bar" and parents it under the given GUI object.
	/// </summary>
	static T Bar<T>(GameObject gui) where T : Component
	{
		var bar = Game.Add<T>("Bar");
		bar.transform.parent = gui.transform;
		return bar;
	}

	/// <summary>
	/// Records which Weapon_0N message last arrived; the methods are private, so only a call by
	/// name, as SendMessage makes, can reach them.
	/// </summary>
	class Weapon_Emitter : MonoBehaviour
	{
		public int got;
		void Weapon_01() => got = 1;
		void Weapon_02() => got = 2;
		void Weapon_03() => got = 3;
		void Weapon_04() => got = 4;
	}

	[Fact]
	public void Traffic()
	{
		Game.Reset();
		// A fixed seed makes UnityEngine.Random repeat the same draws, which the exact positions
		// below depend on.
		Random.seed = 4;
		Player_Handle h = Game.Rider();
		var holder = Game.Add<Vehicles_Emitter_Holder>("Vehicles_Emitter_Holder");
		holder.time = 5;
		holder.vehicles = new[] { Game.Prefab("Traffic", typeof(AudioSource), typeof(Vehicles)) };
		holder.powerup = new[] { Game.Prefab("PowerUp") };
		GameObject behind = Car(new Vector3(1, 0, -5));
		GameObject emitter = Game.Object("Vehicles_Emitter", typeof(Vehicles_Emitter), typeof(Vehicles_Emitter_Double_Position), typeof(Vehicles_Emitter_Speed));
		emitter.transform.position = new Vector3(0, 0, 20);
		emitter.GetComponent<Vehicles_Emitter>().vehicles = holder.vehicles;
		GameObject passed = Game.Object("Passed", typeof(Vehicles_Emitter_Speed));
		passed.transform.position = new Vector3(0, 0, -3.5f);
		Host.Step();
		GameObject car = GameObject.Find("Traffic(Clone)");
		// The first car spawns in lane x 0.55, ten units ahead of the holder, and the power-up
		// thirty units ahead.
		Assert.Equal(new Vector3(0.55f, 0, holder.transform.position.z + 10), car.transform.position);
		Assert.Equal(new Vector3(0.55f, 0, holder.transform.position.z + 30), GameObject.Find("PowerUp(Clone)").transform.position);

		Host.Run(0.1f);
		// After 0.1 s the emitter has moved from z 20 to 22.8, i.e. 2.8 units, and a car has been
		// placed at its new z.
		Assert.Contains(Host.SceneObjects(), g => g.name == "Traffic(Clone)" && g.transform.position == new Vector3(1.456957f, 0, emitter.transform.position.z));
		Assert.Equal(22.8f, emitter.transform.position.z, 3);
		// The object with Vehicles_Emitter_Speed behind the start has been destroyed by now.
		Assert.False(passed);

		float z = car.transform.position.z;
		bool drifted = false;
		var lanes = new HashSet<float>();
		for (int i = 0; i < 180; i++)
		{
			Host.Step();
			// Set if at any of the 180 steps the car's folded yaw comes within 0.01 of 5 degrees.
			drifted |= Math.Abs(Yaw(car.transform) - 5) < 0.01f;
			lanes.Add(holder.transform.position.x);
		}
		Assert.True(drifted);
		// The holder must visit exactly these three lane positions and no others; Order sorts the
		// set for the comparison.
		Assert.Equal(new[] { 0.55f, 2.4f, 4.11f }, lanes.Order());
		Assert.NotEqual(0.55f, car.transform.position.x);
		// Over the 180 steps the first car advances between 12 and 21 units.
		Assert.InRange(car.transform.position.z - z, 12, 21);
		Assert.InRange(Count("Traffic(Clone)"), 7, 9);
		// The car placed five units behind the start is gone by now.
		Assert.False(behind);

		// A detector box dropped on the rider's own position must end in a crash on the next step.
		Box("Detector", h.transform.position, typeof(Vehicles_OtherVehicles_Detector));
		Host.Step();
		Assert.True(Player_Handle.crashed);
	}

	[Fact]
	public void Coins()
	{
		Game.Reset();
		Random.seed = 1;
		Player_Handle h = Game.Rider();
		// With times at 2, one coin is expected to add 20 to the score below.
		Controller.times = 2;
		var holder = Game.Add<Coins_Emitter_Holder>("Coins_Emitter_Holder");
		GameObject coin = Game.Prefab("Coin", typeof(BoxCollider), typeof(AudioSource), typeof(Coins_Trigger));
		coin.collider.isTrigger = true;
		GameObject row = Game.Prefab("Coins", typeof(Coins_Emitter));
		row.GetComponent<Coins_Emitter>().vehicles = new[] { coin };
		holder.vehicles = new[] { row };
		Host.Step();
		Vector3 at = new Vector3(0.55f, 0, holder.transform.position.z + 10);
		Assert.Equal(at, GameObject.Find("Coins(Clone)").transform.position);
		Host.Run(0.15f);
		// After 0.15 s the row has placed its coin exactly where the row itself sits.
		Assert.Equal(at, GameObject.Find("Coin(Clone)").transform.position);

		GameObject picked = Trigger<Coins_Trigger>(h.transform.position.z + 1.5f);
		AudioSource ding = picked.audio;
		Host.Run(0.2f);
		Assert.False(picked);
		// The reference to the AudioSource is taken before the run, since the coin's object is
		// destroyed on pickup while the sound keeps playing.
		Assert.True(ding.isPlaying);
		Assert.Equal(20f, Controller.score);

		Controller.magnet = true;
		// Both coins sit 3 units off to the side; near is 7.5 ahead of the rider and far is 8.5
		// ahead.
		GameObject near = Trigger<Coins_Trigger>(h.transform.position.z + 7.5f), far = Trigger<Coins_Trigger>(h.transform.position.z + 8.5f);
		near.transform.position += new Vector3(3, 0, 0);
		far.transform.position += new Vector3(3, 0, 0);
		Vector3 from = near.transform.position;
		Host.Step();
		// With the magnet on, only the nearer coin moves, by about a third of a unit in one step,
		// while far stays at x 1 + 3 = 4.
		Assert.Equal(1 / 3f, (from - near.transform.position).magnitude, 2);
		Assert.Equal(4f, far.transform.position.x);
		Host.Run(1);
		// 20 from the first pickup plus 20 each for near and far gives 60.
		Assert.Equal(60f, Controller.score);
		holder.time = 1;
		var lanes = new HashSet<float>();
		for (int i = 0; i < 60; i++)
		{
			Host.Step();
			lanes.Add(holder.transform.position.x);
		}
		// With time set to 1, sixty steps must again cover all three lanes.
		Assert.Equal(new[] { 0.55f, 2.4f, 4.11f }, lanes.Order());

		foreach (Type t in new[] { typeof(Coins_Destroy_Random), typeof(Destroy_Random), typeof(Random_Appear) })
			for (int i = 0; i < 900; i++) Game.Object(t.Name, t);
		Host.Step();
		// Kept: 1 in 9, 2 in 9 and 7 in 9.
		Assert.InRange(Count("Coins_Destroy_Random"), 70, 130);
		// 900 kept at 2 in 9 is 200, so the range is 200 give or take 40; likewise 100 and 700 for
		// the other two.
		Assert.InRange(Count("Destroy_Random"), 160, 240);
		Assert.InRange(Count("Random_Appear"), 660, 740);
	}

	[Fact]
	public void Overtakes()
	{
		Game.Reset();
		Player_Handle h = Game.Rider();
		Controller.times = 3;
		GameObject car = Trigger<Surpass_Collision_Detector>(2);
		car.GetComponent<Surpass_Collision_Detector>().score_message_small = Game.Prefab("Message");
		Host.Run(0.2f);
		// Passing a Surpass detector with times at 3 is expected to give 300 points.
		Assert.Equal(300f, Controller.score);
		Assert.True(car.audio.isPlaying);
		// The message is placed at the detector's position raised 0.4 units.
		Assert.Equal(new Vector3(1, 0.4f, 2), car.transform.Find("Message(Clone)").position);

		h.score_message_small = Game.Prefab("Message");
		h.SendMessage("Surpass");
		// SendMessage runs the handler at once, so the message already exists one unit above the
		// rider.
		Assert.Equal(h.transform.position + Vector3.up, h.transform.Find("Message(Clone)").position);
		Host.Run(0.45f);
		Assert.Equal(0f, Controller.overtakes);
		Host.Run(0.1f);
		// The overtake credit of 30 arrives between 0.45 s and 0.55 s after the message.
		Assert.Equal(30f, Controller.overtakes);
	}

	[Fact]
	public void Power_ups()
	{
		Game.Reset();
		Player_Handle h = Game.Rider();
		GameObject mesh = Game.Object("Shield", typeof(MeshRenderer), typeof(PowerUp_Shield));
		Game.Add<GamePlay_Info_Diamond_Red>("GamePlay_Diamond_Red");
		Game.Add<GamePlay_Info_Diamond_Yellow>("GamePlay_Diamon_Yellow");
		var weapons = Game.Add<Weapon_Emitter>("Weapon_Emitter");
		// The triggers are laid out from z 0 to z 5 ahead of the rider so all of them are met
		// within the first run.
		Trigger<Times_Trigger>(1.5f).GetComponent<Times_Trigger>().times_star = Game.Prefab("Star");
		Trigger<Diamond_Red_Trigger>(2);
		Trigger<Diamond_Yellow_Trigger>(2);
		GameObject magnetGUI = Game.Prefab("MagnetGUI"), shieldGUI = Game.Prefab("ShieldGUI");
		Bar<Magnet_Controller>(magnetGUI).magnet_star = Bar<Shield_Controller>(shieldGUI).shield_star = Game.Prefab("Star");
		Trigger<Magnet_Trigger>(2.5f).GetComponent<Magnet_Trigger>().magnetGUI = magnetGUI;
		Trigger<PowerUp_Shield_Trigger>(0).GetComponent<PowerUp_Shield_Trigger>().shield_GUI = shieldGUI;
		Trigger<JumpBall>(3);
		var fuel = Trigger<Fuel_Trigger>(3.5f).GetComponent<Fuel_Trigger>();
		Trigger<Flight_Trigger>(5);
		Host.Run(0.45f);
		Assert.Equal(2, Controller.times);
		Assert.NotNull(GameObject.Find("Star(Clone)"));
		// The jump ball sets the rider's vertical velocity to exactly 26.
		Assert.Equal(26f, h.rigidbody.velocity.y);
		Assert.Equal(300, GamePlay_Info_Diamond_Red.diamond_red_multi);
		Assert.Equal(100, GamePlay_Info_Diamond_Yellow.diamond_yellow_multi);
		Assert.True(GamePlay_Diamonds.show);
		Assert.True(Controller.magnet);
		Assert.True(mesh.renderer.enabled);
		// The fuel trigger's weapon number must match the Weapon_0N message the emitter received.
		Assert.Equal(fuel.weapon_number, weapons.got);
		Host.Run(1.4f);
		Assert.False(GamePlay_Diamonds.show);
		Assert.True(Player_Handle.flight);

		Host.Run(11.2f);
		// Elapsed time is 0.45 + 1.4 + 11.2 = 13.05 s, and magnet and shield are both still on.
		Assert.True(Controller.magnet && Shield_Controller.shield);
		Host.Run(1.2f);
		// By 14.25 s both have ended, their GUI clones are destroyed and the shield mesh is
		// hidden.
		Assert.False(Controller.magnet || Shield_Controller.shield);
		Assert.False(mesh.renderer.enabled);
		Assert.Null(GameObject.Find("MagnetGUI(Clone)"));
		Assert.Null(GameObject.Find("ShieldGUI(Clone)"));
		Assert.InRange(h.transform.position.y, 12, 12.2f);
		Host.Run(6);
		// Flight is still on at 20.25 s and ends by 20.45 s.
		Assert.True(Player_Handle.flight);
		Host.Run(0.2f);
		Assert.False(Player_Handle.flight);
		Host.Run(1.8f);
		Assert.False(Player_Handle.landed);
		Host.Run(0.2f);
		// Landing happens between 22.25 s and 22.45 s, at a height of about 4.
		Assert.True(Player_Handle.landed);
		Assert.InRange(h.transform.position.y, 3.9f, 4.1f);
	}

	[Fact]
	public void Power_ups_already_on_are_not_offered_and_bars_wait_for_play()
	{
		Game.Reset();
		// Both power-ups start already on, and no rider is created here.
		Controller.magnet = Shield_Controller.shield = true;
		GameObject magnet = Trigger<Magnet_Trigger>(5), shield = Trigger<PowerUp_Shield_Trigger>(5);
		GameObject magnetGUI = Game.Object("MagnetGUI"), shieldGUI = Game.Object("ShieldGUI"), fillGUI = Game.Object("FillGUI");
		GameObject star = Game.Prefab("Star");
		Bar<Magnet_Controller>(magnetGUI).magnet_star = Bar<Shield_Controller>(shieldGUI).shield_star = star;
		var fill = Bar<MagnetGUI_Fill>(fillGUI);
		fill.magnetGUI_Star = star;
		fill.ySizePortrait = -21;
		fill.ySizeLandScape = -300;
		Host.Run(4.9f);
		// Both triggers at z 5 are gone within 4.9 s even though neither was touched.
		Assert.False(magnet || shield);
		Assert.True(fillGUI && Controller.magnet);
		Host.Run(0.2f);
		// Between 4.9 s and 5.1 s the fill bar is destroyed and the magnet turns off.
		Assert.False(fillGUI || Controller.magnet);
		Host.Run(9);
		// At 14.1 s both GUI objects still exist and the shield is still on.
		Assert.True(magnetGUI && shieldGUI && Shield_Controller.shield);
	}

	[Fact]
	public void Power_up_emitters_place_their_prefabs()
	{
		Game.Reset();
		Random.seed = 2;
		Game.Rider();
		Player_Handle.speed_actual = 31;
		GameObject thing = Game.Prefab("Thing");
		var kinds = Enumerable.Range(0, 5).Select(i => Game.Prefab("Kind")).ToArray();
		// 190 emitters each share the same five kinds; the range 70 to 110 below is centred on 90
		// kept.
		for (int i = 0; i < 190; i++)
		{
			var e = Game.Add<PowerUp_Emitter>("PowerUp_Emitter");
			e.transform.position = new Vector3(i, 0, 0);
			e.@object = kinds;
		}
		var lanes = Game.Add<PowerUps_Emitter>("PowerUps_Emitter");
		lanes.powerups = new[] { thing };
		var ball = Game.Add<JumpBall_Emitter>("JumpBall_Emitter");
		ball.transform.position = new Vector3(2, 0, 5);
		ball.@object = new[] { Game.Prefab("Ball") };
		var flight = Game.Add<Flight_Emitter>("Flight_Emitter");
		flight.time = 1;
		flight.@object = new[] { Game.Prefab("Wings") };
		Host.Step();
		var kept = Host.SceneObjects().Where(g => g.name == "Kind(Clone)").ToList();
		Assert.InRange(kept.Count, 70, 110);
		// Each kept clone sits exactly on its parent, the emitter that made it.
		Assert.All(kept, g => Assert.Equal(g.transform.parent.position, g.transform.position));
		Assert.Equal(10f, GameObject.Find("Thing(Clone)").transform.position.z);
		Assert.Equal(3.05f, flight.transform.position.x);

		Host.Run(0.1f);
		Assert.Equal(new Vector3(2, 0, 5), GameObject.Find("Ball(Clone)").transform.position);
		// The lanes emitter moves 2.8 units in 0.1 s, i.e. 28 per second.
		Assert.Equal(2.8f, lanes.transform.position.z, 3);
		Assert.Contains(lanes.transform.position.x, new[] { -0.26f, 1.47f, 3.18f });
		Host.Run(5.8f);
		// Elapsed time is 5.9 s, after which exactly two power-ups have been placed.
		Assert.Equal(2, Count("Thing(Clone)"));
		// About 180 units of travel at speed 31: a wing every unit, 7 times in 9.
		Assert.InRange(Count("Wings(Clone)"), 120, 160);
	}

	[Fact]
	public void Crash()
	{
		Game.Reset();
		Player_Handle h = Game.Rider();
		h.audio_crash_01 = new AudioClip();
		h.audio_crash_02 = new AudioClip();
		h.scoretable_restart = Game.Prefab("Restart");
		h.scoretable_next = Game.Prefab("Next");
		Trigger<Collision>(1.5f);
		Host.Run(0.1f);
		Assert.True(Player_Handle.crashed);
		Assert.False(Controller.canPlay);
		Assert.Equal(0f, Player_Handle.speed_actual);
		Vector3 at = h.transform.position;
		// The crash effect appears 0.6 up and 0.2 behind the rider.
		Assert.Equal(at + new Vector3(0, 0.6f, -0.2f), GameObject.Find("Crash(Clone)").transform.position);
		Assert.Equal("Player_01_Crash", h.player_Object.animation.playing);
		Host.Run(0.1f);
		// The first clip played is skipped; the two crash clips must follow in that order.
		Assert.Equal(new[] { h.audio_crash_01, h.audio_crash_02 }, h.audio.played.Skip(1));
		Assert.False(GameObject.Find("player_shadow").renderer.enabled);
		Host.Run(1.75f);
		Assert.Null(GameObject.Find("Restart(Clone)"));
		Host.Run(0.1f);
		// The restart table appears between 1.95 s and 2.05 s, with the rider left where it
		// crashed.
		Assert.NotNull(GameObject.Find("Restart(Clone)"));
		Assert.Equal(at, h.transform.position);

		h.SendMessage("Restart");
		// Restart costs one life and resets the speed to its start value.
		Assert.Equal(2, Controller.lives);
		Assert.True(Controller.canPlay && !Player_Handle.crashed);
		Assert.Equal(Player_Handle.speed_start, Player_Handle.speed_actual);
		h.SendMessage("Finish_Win");
		Assert.True(Controller.finished && !Controller.canPlay);
		Host.Run(1);
		// After a win the next table appears within one second.
		Assert.NotNull(GameObject.Find("Next(Clone)"));
	}

	[Fact]
	public void Obstacles_spare_a_flying_rider_a_rider_in_the_air_and_a_crouching_one()
	{
		Game.Reset();
		Player_Handle h = Game.Rider();
		Player_Handle.flight = true;
		// While flying, neither obstacle type causes a crash.
		Trigger<Collision>(h.transform.position.z);
		Trigger<Collision_Down>(h.transform.position.z);
		Host.Step();
		Player_Handle.flight = false;
		Player_Handle.landed = false;
		// In the air without flight, both are still passed safely.
		Trigger<Collision>(h.transform.position.z);
		Trigger<Collision_Down>(h.transform.position.z);
		Host.Step();
		Player_Handle.landed = Player_Handle.crouching = true;
		// Landed but crouching, only the low obstacle is placed, and it is passed too.
		Trigger<Collision_Down>(h.transform.position.z);
		Host.Step();
		Assert.False(Player_Handle.crashed);

		Player_Handle.flight = true;
		h.scoretable_restart = Game.Prefab("Restart");
		// A level collision crashes the rider even while flying.
		Trigger<Level_Collision>(h.transform.position.z);
		Host.Step();
		Assert.True(Player_Handle.crashed);
		Controller.canPlay = true;
		Controller.finished = true;
		h.SendMessage("Crash");
		Host.Run(2.1f);
		// A second Crash message while finished adds no second effect and no restart table.
		Assert.Equal(1, Count("Crash(Clone)"));
		Assert.Null(GameObject.Find("Restart(Clone)"));
	}

	[Fact]
	public void Player_messages_count_only_in_play()
	{
		Game.Reset();
		Player_Handle h = Game.Rider();
		string[] messages = { "Score_S", "Times", "Lives", "Health", "MonsterKill", "PowerUp", "Surpass" };
		Player_Handle.health = 4;
		// The first pass has play off, the second has play on but the rider crashed; neither may
		// count.
		foreach (bool playing in new[] { false, true })
		{
			Controller.canPlay = playing;
			Player_Handle.crashed = playing;
			foreach (string m in messages) h.SendMessage(m);
		}
		Host.Run(0.6f);
		Assert.Equal(0f, Controller.score + Controller.overtakes);
		// Times, lives and health keep their values (1, 3 and the preset 4) after both passes.
		Assert.Equal(1, Controller.times);
		Assert.Equal(3, Controller.lives);
		Assert.Equal(4, Player_Handle.health);
		Assert.Equal(0, Count("Effect(Clone)"));

		Player_Handle.crashed = false;
		foreach (string m in messages) h.SendMessage(m);
		Host.Run(0.6f);
		Assert.Equal(10f, Controller.score);
		Assert.Equal(20f, Controller.overtakes);
		Assert.Equal(4, Controller.lives);
		Assert.Equal(10, Player_Handle.health);
		// With play on and no crash, each of the seven messages produces one effect.
		Assert.Equal(7, Count("Effect(Clone)"));
	}

	[Fact]
	public void Out_of_play_coins_stay_and_nothing_scores()
	{
		Game.Reset();
		Game.Rider();
		Controller.canPlay = false;
		Random.seed = 1;
		GameObject coin = Trigger<Coins_Trigger>(0);
		Trigger<Surpass_Collision_Detector>(0).GetComponent<Surpass_Collision_Detector>().score_message_small = Game.Prefab("Message");
		for (int i = 0; i < 20; i++)
		{
			Game.Object("Coins_Destroy_Random", typeof(Coins_Destroy_Random));
			Game.Object("Destroy_Random", typeof(Destroy_Random));
		}
		Host.Run(0.5f);
		Assert.True(coin);
		Assert.Equal(0f, Controller.score);
		// Out of play, all 40 random destroyers survive.
		Assert.Equal(40, Count("Coins_Destroy_Random") + Count("Destroy_Random"));
	}

	[Fact]
	public void Spawning_holds_back_while_crashed_or_flying()
	{
		Game.Reset();
		Player_Handle h = Game.Rider();
		var cars = Game.Add<Vehicles_Emitter_Holder>("Vehicles_Emitter_Holder");
		cars.vehicles = cars.powerup = new[] { Game.Prefab("Car") };
		var coins = Game.Add<Coins_Emitter_Holder>("Coins_Emitter_Holder");
		coins.vehicles = new[] { Game.Prefab("Coins") };
		var wings = Game.Add<Flight_Emitter>("Flight_Emitter");
		wings.@object = new[] { Game.Prefab("Wings") };
		var air = Game.Add<Flight_Coins_Emitter_Holder>("Flight_Coins_Emitter_Holder");
		air.@object = new[] { Game.Prefab("AirCoins") };
		var lanes = Game.Add<PowerUps_Emitter>("PowerUps_Emitter");
		lanes.powerups = new[] { Game.Prefab("Thing") };
		// A time of 1 on every emitter so any spawn would show up within the runs below.
		cars.time = coins.time = wings.time = air.time = 1;
		Player_Handle.flight = true;
		Host.Run(0.5f);
		int flown = Count("AirCoins(Clone)");
		Assert.True(flown > 0);
		// Thrown forward by the crash.
		void Shove()
		{
			for (int i = 0; i < 30; i++)
			{
				// Moves the rider forward one unit per step, thirty units per call.
				h.transform.position += Vector3.forward;
				Host.Step();
			}
		}
		Player_Handle.crashed = true;
		Shove();
		Player_Handle.flight = false;
		Shove();
		// While crashed, with or without flight, none of the ground spawners place anything.
		Assert.Equal(0, Count("Car(Clone)") + Count("Coins(Clone)") + Count("Wings(Clone)") + Count("Thing(Clone)"));
		Player_Handle.crashed = false;
		Shove();
		// After the crash clears without flight, no further air coins are placed.
		Assert.Equal(flown, Count("AirCoins(Clone)"));
	}

	[Fact]
	public void Vehicles_slow_behind_a_side_push_apart_slide_when_hit_and_stay_out_of_play()
	{
		Game.Reset();
		Random.seed = 2;
		Game.Rider();
		// The ray is a child of the slow car, so it moves with it.
		GameObject slow = Car(new Vector3(0.5f, 0, 5));
		Transform ray = Game.Object("Ray", typeof(RayCast)).transform;
		ray.position = slow.transform.position;
		ray.parent = slow.transform;
		// A wide side box at z 18 lies ahead of the slow car.
		Box("Collision_Sides", new Vector3(0.5f, 0, 18)).collider.size = new Vector3(10, 1, 1);
		GameObject middle = Box("Middle", new Vector3(3, 0, 0), typeof(Middle_Detector));
		middle.collider.size = new Vector3(4, 1, 1);
		middle.transform.parent = Game.Object("Truck").transform;
		GameObject pushed = Box("Pushed", new Vector3(3.5f, 0, 0), typeof(Rigidbody));
		// The Vehicle tag is set so the middle detector treats this box as a vehicle.
		pushed.tag = "Vehicle";
		GameObject hit = Car(new Vector3(3, 0, 5));
		Host.Run(0.5f);
		float z = slow.transform.position.z, x = hit.transform.position.x;
		hit.SendMessage("Crash");
		Host.Run(0.5f);
		// The slow car covers only 2 units in the half second after the crash.
		Assert.Equal(2f, slow.transform.position.z - z, 1);
		// The pushed box ends 59/60 units right of its start at 3.5, about 4.483.
		Assert.Equal(3.5f + 59 / 60f, pushed.transform.position.x, 3);
		Assert.True(hit.audio.isPlaying);
		Assert.InRange(Math.Abs(hit.transform.position.x - x), 3, 5);
		// The hit car slides 3 to 5 units sideways and turns to 30 degrees.
		Assert.Equal(30f, Yaw(hit.transform), 0);

		Controller.canPlay = false;
		GameObject left = Car(new Vector3(1, 0, -20));
		Host.Step(2);
		// Out of play, a car 20 units behind is not destroyed, unlike the one at z -5 in Traffic.
		Assert.True(left);
	}
}
