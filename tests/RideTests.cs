/*
 * Checks the in-round scripts: round start, steering and lane changes, jump and crouch, turbo and
 * the score multiplier, and the HUD figures. Game.Rider builds a player, and the tests act on it
 * through tilt, keys, touches, mouse axes, taps on pads, or SendMessage. Static fields on
 * Controller and Player_Handle carry the round state between scripts, and the tests set them
 * directly to choose a case. Time is moved either by whole frames or by seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RideTests
{
	/// <summary>
	/// The pad sits at viewport x with y 0.1 and has a 100x100 pixel inset. Tap aims at its centre:
	/// for x = 0.3 that is 0.3 × width + 50 across and 0.1 × height + 50 up.
	/// </summary>
	static GameObject Pad<T>(float x) where T : Component
	{
		GameObject g = Game.Object(typeof(T).Name, typeof(GUITexture), typeof(T));
		g.transform.position = new Vector3(x, 0.1f, 0);
		g.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		return g;
	}

	static void Tap(float x)
	{
		Host.Click(new Vector2(x * Screen.width + 50, 0.1f * Screen.height + 50));
		Host.Step(2);
	}

	/// <summary>
	/// Uses Last, so the text drawn most recently by that script is the one read.
	/// </summary>
	static string Shown(MonoBehaviour b) => Host.Drawn.Last(d => d.Owner == b).Text;

	static string Playing(Player_Handle h) => h.player_Object.animation.playing;

	[Fact]
	public void Round_start()
	{
		Game.Reset();
		// Stale values from a previous round are set first, so the assertions after one step show
		// that GamePlayController clears them.
		Controller.score = Controller.distance = Controller.highspeed = Controller.total = 5;
		Controller.times = 3;
		Controller.police = Controller.magnet = Controller.finished = Player_Handle.crashed = true;
		ScoreTable_Stars.stars = 2;
		Game.Object("Controller");
		Game.Object("Player");
		var round = Game.Add<GamePlayController>("GamePlayController");
		round.time = 90;
		var ready = Game.Add<Ready_GUI>("Ready_GUI");
		ready.go = Game.Prefab("Go_GUI", typeof(Go_GUI));
		Host.Step();

		Assert.Equal(0f, Controller.score + Controller.distance + Controller.highspeed + Controller.total);
		Assert.Equal(1, Controller.times);
		Assert.False(Player_Handle.crashed || Controller.magnet || Controller.finished);
		Assert.Equal(0, ScoreTable_Stars.stars);
		Assert.Equal(1, AdmobAd.Instance().loaded);
		Assert.Equal(90f, Controller.time);
		// Game time runs at double speed for the rest of the round.
		Assert.Equal(2f, Time.timeScale);
		Assert.Contains(Host.Drawn, d => d.Owner == ready);
		// Ready_GUI exists at 0.98 s and is gone at 1.0 s, when the Go clone appears. Play then
		// starts between 1.18 and 1.23 s.
		Host.Run(0.98f);
		Assert.True(ready);
		Host.Run(0.02f);
		Assert.False(ready);
		Assert.NotNull(GameObject.Find("Go_GUI(Clone)"));
		Host.Run(0.18f);
		Assert.False(Controller.canPlay);
		Host.Run(0.05f);
		Assert.True(Controller.canPlay);
		// The first change comes 10 + 20 s of game time in: frame 901 at double speed.
		GamePlayController.level_number = 0;
		// Steps to frame 899, whatever the count so far. The level number is still 0 there, and
		// within four more frames it lies between 1 and 5 and the police flag is cleared.
		Host.Step(899 - Time.frameCount);
		Assert.Equal(0, GamePlayController.level_number);
		Host.Step(4);
		Assert.InRange(GamePlayController.level_number, 1, 5);
		Assert.False(Controller.police);
	}

	[Fact]
	public void Ride_and_steer()
	{
		Game.Reset();
		Player_Selection_Holder.player = 2;
		Player_Handle h = Game.Rider();
		Pad<Button_Up>(0.1f);
		Pad<Button_Down>(0.3f);
		Pad<Button_Jump>(0.5f);
		Game.Add<Button_Crouch>("Button_Crouch");
		Transform bike = h.transform.Find("Player_Object");
		// The bike model sits 2 units up inside the rider.
		Assert.Equal(new Vector3(0, 2, 0), bike.localPosition);

		float z = h.transform.position.z;
		// A tilt of 0.06 held for 1 s gives x 2.2, z forward 10.05, speed 10.1 and a yaw between
		// 4.7 and 4.8 degrees. A further second of full right tilt ends at x 4.45, and one of full
		// left at -0.08.
		Input.acceleration = new Vector3(0.06f, 0, 0);
		Host.Run(1);
		Assert.Equal(2.2f, h.transform.position.x, 3);
		Assert.Equal(z + 10.05f, h.transform.position.z, 2);
		Assert.Equal(10.1f, Player_Handle.speed_actual, 3);
		Assert.InRange(h.transform.eulerAngles.y, 4.7f, 4.8f);
		Input.acceleration = new Vector3(1, 0, 0);
		Host.Run(1);
		Assert.Equal(4.45f, h.transform.position.x);
		Input.acceleration = new Vector3(-1, 0, 0);
		Host.Run(1);
		Assert.Equal(-0.08f, h.transform.position.x);

		// The lane moves one step per tap: Up takes it to 1, and two taps on Down take it to 3.
		Tap(0.1f);
		Assert.Equal(1, Player_Handle.position);
		Tap(0.3f);
		Tap(0.3f);
		Assert.Equal(3, Player_Handle.position);
		Tap(0.5f);
		// A jump sets the vertical velocity to 14 and plays a clip whose name starts
		// Player_01_Jump_0.
		Assert.Equal(14f, h.rigidbody.velocity.y);
		Assert.StartsWith("Player_01_Jump_0", Playing(h));
		// The rider needs 0.5 s to land before crouching. The crouch still holds at 0.65 s, ends
		// by 0.75 s, and the run clip resumes.
		Host.Run(0.5f);
		Host.Key(KeyCode.S);
		Host.Step();
		Assert.Equal("Player_01_Crouch", Playing(h));
		Host.Run(0.65f);
		Assert.True(Player_Handle.crouching);
		Host.Run(0.1f);
		Assert.False(Player_Handle.crouching);
		Assert.Equal("Player_01_Run", Playing(h));
	}

	[Fact]
	public void Turbo_and_multiplier()
	{
		Game.Reset();
		Game.Rider();
		Game.Add<Button_Accelerate>("Button_Accelerate");
		Game.Add<Times_Controller>("Times_Controller").gui_star = Game.Prefab("Star");
		// Holding the accelerate touch turns turbo on by 6.4 s. The multiplier becomes 2 between
		// 6.4 and 6.6 s, and a Star clone is spawned with it.
		Host.Hold(new Vector2(5, 5));
		Host.Run(6.4f);
		Assert.True(Player_Handle.turbo);
		Assert.Equal(1, Controller.times);
		Assert.Null(GameObject.Find("Star(Clone)"));
		Host.Run(0.2f);
		Assert.Equal(2, Controller.times);
		Assert.NotNull(GameObject.Find("Star(Clone)"));
		// The bar refills from 0 to about 120, which drains in 0.3 s.
		Host.Run(2);
		// After release, turbo is off within 0.25 s and the multiplier falls back to 1 between
		// 0.25 and 0.35 s.
		Host.Release();
		Host.Run(0.25f);
		Assert.False(Player_Handle.turbo);
		Assert.Equal(2, Controller.times);
		Host.Run(0.1f);
		Assert.Equal(1, Controller.times);
		// The top speed stays at 26 through another 12.8 s and has risen to 36 by 0.3 s later.
		Assert.Equal(26f, Player_Handle.speed_top);
		Host.Run(12.8f);
		Assert.Equal(26f, Player_Handle.speed_top);
		Host.Run(0.3f);
		Assert.Equal(36f, Player_Handle.speed_top);
	}

	[Fact]
	public void Ride_figures()
	{
		Game.Reset();
		Host.SetScreen(1080, 1920, ScreenOrientation.Portrait);
		Controller.canPlay = Controller.police = true;
		Controller.lives = 2;
		Controller.score = 150;
		Controller.times = 3;
		Player_Handle.speed_actual = 40;
		var distance = Game.Add<GamePlay_Info_Distance>("Distance");
		var high = Game.Add<GamePlay_Info_HighSpeed>("HighSpeed");
		high.xPositionPortrait = 100;
		var police = Game.Add<GamePlay_Info_PoliceScape>("PoliceScape");
		var lives = Game.Add<GamePlay_Info_Lives>("Lives");
		var score = Game.Add<GamePlay_Info_Score>("Score");
		var position = Game.Add<GamePlay_Info_Position>("Position");
		var times = Game.Add<GamePlay_Info_Times>("Times");
		var scoreNew = Game.Object("Score_New", typeof(GUIText), typeof(Controller_Score_New));
		Host.Step();
		// In portrait, positions scale by 1080 / 1920 = 0.5625. The high-speed figure starts off
		// near x 1600–1700 and after 60 frames sits at 100 × 0.5625 = 56.25.
		Assert.InRange(Host.Drawn.Last(d => d.Owner == high).Rect.x, 1600, 1700);
		Host.Step(59);

		// After 60 frames at speed 40 with the police flag on, distance reads 20.0 and police
		// escape 10.0. The other figures show the preset values.
		Assert.Equal("20.0", Shown(distance));
		Assert.Equal("40.0", Shown(high));
		Assert.Equal(100 * 0.5625f, Host.Drawn.Last(d => d.Owner == high).Rect.x, 2);
		Assert.Equal("10.0", Shown(police));
		Assert.Equal("x 2", Shown(lives));
		Assert.Equal("150", Shown(score));
		Assert.Equal("150", Shown(position));
		Assert.Equal("X3", Shown(times));
		Assert.Equal("150", scoreNew.guiText.text);
	}

	[Fact]
	public void Keys_swipes_and_mouse_steer_only_with_acceleration_off()
	{
		Game.Reset();
		Player_Handle h = Game.Rider();
		// While acceleration steering is on, the arrow key leaves the rider in lane 2.
		Host.Key(KeyCode.LeftArrow);
		Host.Step();
		Assert.Equal(2, Player_Handle.position);

		h.acceleration = false;
		foreach (KeyCode k in new[] { KeyCode.LeftArrow, KeyCode.LeftArrow, KeyCode.UpArrow })
		{
			Host.Key(k);
			Host.Step();
		}
		// Two left presses from lane 2 end in lane 1, and Up jumps with the same velocity of 14 as
		// the pad.
		Assert.Equal(1, Player_Handle.position);
		Assert.Equal(14f, h.rigidbody.velocity.y);
		Host.Run(0.5f);
		Host.Key(KeyCode.DownArrow);
		Host.Step();
		Assert.True(Player_Handle.crouching);

		// A touch swipe from (100,100) to (400,150), mostly to the right, moves the rider from
		// lane 1 to lane 2.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(100, 100) } };
		Host.Step();
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(400, 150) } };
		Host.Step();
		Input.touches = new Touch[0];
		Assert.Equal(2, Player_Handle.position);

		float x = h.transform.position.x;
		// Mouse X of 0.5 held for 0.1 s moves the rider 2 units sideways.
		Input.axes["Mouse X"] = 0.5f;
		Host.Run(0.1f);
		Assert.Equal(x + 2, h.transform.position.x, 3);
	}

	[Fact]
	public void Moves_wait_for_the_ground_and_stop_after_a_crash()
	{
		Game.Reset();
		Player_Handle h = Game.Rider();
		// The first jump is spent at the start. With the velocity zeroed, a second jump and a
		// crouch do nothing until the rider is on the ground.
		h.SendMessage("Jump");
		h.rigidbody.velocity = Vector3.zero;
		h.SendMessage("Jump");
		h.SendMessage("Crouch");
		Assert.Equal(0f, h.rigidbody.velocity.y);
		Assert.False(Player_Handle.crouching);

		Host.Run(0.5f);
		// Even on the ground, the flight flag blocks jumping, crouching and JumpBall.
		Player_Handle.flight = true;
		h.SendMessage("Jump");
		h.SendMessage("Crouch");
		h.SendMessage("JumpBall");
		Assert.Equal(0f, h.rigidbody.velocity.y);
		Assert.False(Player_Handle.crouching);

		Player_Handle.flight = false;
		// After Crash, turns, forward motion and speed all stop, and the shadow renderer is
		// switched off.
		h.SendMessage("Crash");
		h.SendMessage("Turn_Left");
		Assert.Equal(2, Player_Handle.position);
		float z = h.transform.position.z;
		Host.Step();
		Assert.Equal(z, h.transform.position.z);
		Assert.Equal(0f, Player_Handle.speed_actual);
		Assert.False(GameObject.Find("player_shadow").renderer.enabled);
	}

	[Fact]
	public void Figures_stand_still_out_of_play()
	{
		Game.Reset();
		Host.SetScreen(1080, 1920, ScreenOrientation.Portrait);
		Controller.police = true;
		Controller.score = 50;
		Player_Handle.speed_actual = 40;
		var high = Game.Add<GamePlay_Info_HighSpeed>("HighSpeed");
		Game.Add<GamePlay_Info_Distance>("Distance");
		Game.Add<GamePlay_Info_PoliceScape>("PoliceScape");
		var scoreNew = Game.Object("Score_New", typeof(GUIText), typeof(Controller_Score_New));
		// Only the last half-second counts: first out of play, then crashed, then in play at speed
		// 30 with police off. That leaves high speed and police escape at 0 and distance at 7.5.
		// The high-speed figure is drawn at 3000 × 0.5625 = 1687.5.
		Host.Run(0.5f);
		Controller.canPlay = Player_Handle.crashed = true;
		Host.Run(0.5f);
		Player_Handle.crashed = false;
		Player_Handle.speed_actual = 30;
		Controller.police = false;
		Host.Run(0.5f);

		Assert.Equal(0f, Controller.highspeed + Controller.policescape);
		Assert.Equal(7.5f, Controller.distance, 3);
		Assert.Equal(3000 * 0.5625f, Host.Drawn.Last(d => d.Owner == high).Rect.x, 2);
		// While crashed, Score_New keeps showing 50 when the score changes to 60.
		Controller.score = 60;
		Player_Handle.crashed = true;
		Host.Step();
		Assert.Equal("50", scoreNew.guiText.text);
	}

	[Fact]
	public void The_times_bar_fills_only_in_play_and_times_stays_at_least_1()
	{
		Game.Reset();
		// Turbo outside play leaves the multiplier at 1. Once play stops again, a multiplier set
		// to 3 survives one step and drops back to 1 within 0.05 s.
		Player_Handle.turbo = true;
		Game.Add<Times_Controller>("Times_Controller");
		Host.Run(0.5f);
		Assert.Equal(1, Controller.times);
		Controller.canPlay = true;
		Host.Run(0.5f);
		Controller.canPlay = false;
		Host.Run(0.05f);
		Controller.times = 3;
		Host.Step();
		Assert.Equal(3, Controller.times);
		Host.Run(0.05f);
		Assert.Equal(1, Controller.times);
	}
}
