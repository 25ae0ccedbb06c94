/*
 * Checks many small scene scripts in one test. It resets the engine for each group, builds objects
 * in code and steps frames of 1/60 s, so 30 steps make 0.5 s. It then compares transforms, object
 * lifetimes, drawn GUI and console output against expected values. Near and Turned compare
 * rotations with a tolerance or over a range of angles. Log captures console lines written while a
 * callback runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HelpersTests
{
	[Fact]
	public void Helpers()
	{
		Game.Reset();
		var spin = Game.Add<ObjectSpin>("ObjectSpin");
		spin.DegreesY = 90;
		spin.transform.localRotation = Quaternion.Euler(30, 0, 0);
		var rotate = Game.Add<RotateObjects>("RotateObjects");
		rotate.angle = "Z";
		Component[] locks = { Game.Add<LockAngles>("LockAngles"), Game.Add<PlayerShadow>("PlayerShadow"), Game.Add<Shadow>("Shadow") };
		foreach (Component c in locks) c.transform.rotation = Quaternion.Euler(10, 20, 30);
		var speed = Game.Add<Objects_Speed>("Objects_Speed");
		var center = Game.Add<CenterObject>("CenterObject");
		center.centerPosition = 3;
		center.transform.position = new Vector3(0, 1, 2);
		var star = Game.Add<Star>("Star");
		Component[] timed = { Game.Add<Fuel_Star>("Fuel_Star"), Game.Add<MagnetGUI_Star>("MagnetGUI_Star"),
			Game.Add<DestroyAfterSeconds>("DestroyAfterSeconds"), Game.Add<destroyThisTimed>("destroyThisTimed") };
		((DestroyAfterSeconds)timed[2]).seconds = ((destroyThisTimed)timed[3]).destroyTime = 0.3f;
		Host.Step();
		// After one frame the star is scaled by 1 + 4/60, which matches growth of 4 per second.
		Near(new Vector3(1, 1, 1) * (1 + 4 / 60f), star.transform.localScale);
		Host.Step(4);
		Assert.False(star);
		Host.Step(5);
		// After 10 frames (about 0.17 s) the two star scripts are gone and the two 0.3 s timers
		// remain; after 30 frames all four are gone.
		Assert.Equal(new[] { false, false, true, true }, timed.Select(c => (bool)c));
		Host.Step(20);
		Assert.DoesNotContain(timed, c => c);
		// The spin drops the starting X tilt of 30 degrees and turns 90 degrees per second about
		// Y.
		Near(new Vector3(0, 45, 0), spin.transform.eulerAngles); // 0.5 s in all
		Near(new Vector3(0, 0, 80), rotate.transform.eulerAngles);
		// LockAngles and PlayerShadow clear every axis, while Shadow keeps only its Y of 20.
		Assert.All(locks.Take(2), c => Near(Vector3.zero, c.transform.eulerAngles));
		Near(new Vector3(0, 20, 0), locks[2].transform.eulerAngles);
		Near(new Vector3(0, 0, 5), speed.transform.position); // its speed is 10, not the inspector's 20
		// CenterObject sets x to centerPosition and leaves y and z alone.
		Assert.Equal(new Vector3(3, 1, 2), center.transform.position);

		Game.Reset();
		var wheel = Game.Add<RotateWheels>("RotateWheels");
		var propeller = Game.Add<Propeler>("Propeler");
		var block = Game.Add<RoadBlocK_12_Rotate>("RoadBlocK_12_Rotate");
		Host.Step();
		// Until canPlay is set, RotateWheels does not turn, while the propeller and the road block
		// already turn after one frame.
		Assert.Equal(Vector3.zero, wheel.transform.eulerAngles);
		Turned(propeller, 1, 200, a => new Vector3(0, 0, a));
		Turned(block, 1, 200, a => new Vector3(a, 0, 0));
		Controller.canPlay = true;
		Host.Step();
		Turned(wheel, 299, 314, a => new Vector3(a, 0, 0));

		Game.Reset();
		// A fixed seed makes the random choices of the twenty flips and lanes repeat between runs.
		UnityEngine.Random.seed = 1;
		FlipObject[] flips = Enumerable.Range(0, 20).Select(i => Game.Add<FlipObject>("FlipObject")).ToArray();
		foreach (FlipObject f in flips) f.transform.localScale = new Vector3(2, 3, 4);
		ChangePosition[] lanes = Enumerable.Range(0, 20).Select(i => Game.Add<ChangePosition>("ChangePosition")).ToArray();
		foreach (ChangePosition c in lanes) { c.position_01 = -5; c.position_03 = 5; c.transform.localPosition = new Vector3(9, 1, 2); }
		Host.Step();
		// Both x values occur among the twenty flips, and y and z stay as they were.
		Assert.Equal(new[] { -1f, 2f }, flips.Select(f => f.transform.localScale.x).Distinct().OrderBy(x => x));
		Assert.All(flips, f => Assert.Equal(new Vector3(f.transform.localScale.x, 3, 4), f.transform.localScale));
		// lanes[0] is put back at x 9 before the next frame and must still end in one of the three
		// lanes.
		lanes[0].transform.localPosition = new Vector3(9, 1, 2);
		Host.Step();
		Assert.Equal(new[] { -5f, 0, 5 }, lanes.Select(c => c.transform.localPosition.x).Distinct().OrderBy(x => x));
		Assert.All(lanes, c => Assert.Equal(new Vector3(c.transform.localPosition.x, 1, 2), c.transform.localPosition));

		Game.Reset();
		var player = Game.Object("Player");
		var surpass = Game.Add<DestroyAfterSurpass>("DestroyAfterSurpass");
		surpass.transform.position = new Vector3(0, 0, -5);
		var bike = Game.Object("Bike");
		bike.transform.localScale = new Vector3(2, 1.6f, 3.2f);
		var wheels = Game.Add<Wheels_obj>("Wheels_obj");
		wheels.transform.parent = bike.transform;
		Player_Handle.landed = false;
		Moto_Plane[] planes = { Game.Object("Moto", typeof(Renderer), typeof(Moto_Plane)).GetComponent<Moto_Plane>(),
			Game.Object("Plane", typeof(Renderer), typeof(Moto_Plane)).GetComponent<Moto_Plane>() };
		planes[1].moto = false;
		var ground = Game.Add<BoxCollider>("Ground");
		ground.size = new Vector3(10, 1, 10);
		var slope = Game.Add<SlopeDetection>("SlopeDetection");
		slope.someCollider = ground;
		slope.transform.position = new Vector3(0, 2, 0);
		slope.transform.rotation = Quaternion.Euler(0, 45, 30);
		Host.Step();
		Assert.True(surpass);
		// The wheel scale is checked after one frame under a bike scaled (2, 1.6, 3.2).
		Assert.Equal(new Vector3(-2, 1, 2), wheels.transform.localScale);
		Assert.Equal(new[] { false, true }, planes.Select(p => p.renderer.enabled));
		Near(new Vector3(0, 45, 0), slope.transform.eulerAngles);
		player.transform.position = new Vector3(0, 0, 6);
		Player_Handle.landed = true;
		Selection_Button_Wheel.destroy_wheels = true;
		Host.Step();
		// With the player at z 0 the object 5 behind stays. At z 6 it is removed, and
		// destroy_wheels removes the wheel object.
		Assert.False(surpass);
		Assert.False(wheels);
		// With landed false only the plane shows, and with landed true only the moto shows.
		Assert.Equal(new[] { true, false }, planes.Select(p => p.renderer.enabled));

		Game.Reset();
		var fps = Game.Object("FPS", typeof(GUIText), typeof(FPSshow));
		var blind = Game.Add<FPSshow>("FPS without text");
		Host.Run(0.55f);
		Assert.Equal("60.00", fps.guiText.text);
		// An FPSshow with no GUIText turns itself off.
		Assert.False(blind.enabled);

		Game.Reset();
		GameObject[] tips = { Host.Prefab("Tip1"), Host.Prefab("Tip2"), Host.Prefab("Tip3") };
		for (int i = 0; i < 4; i++)
		{
			var info = Game.Add<Info>("Info");
			(info.info_img_01, info.info_img_02, info.info_img_03) = (tips[0], tips[1], tips[2]);
		}
		Host.Run(0.25f);
		// Four Info scripts share the static counter, so the tips cycle 1, 2, 3, 1 and the counter
		// ends at 2.
		Assert.Equal(new[] { "Tip1(Clone)", "Tip2(Clone)", "Tip3(Clone)", "Tip1(Clone)" }, Host.SceneObjects().Select(g => g.name));
		Assert.Equal(2, Info.info_img);

		Game.Reset();
		var speedUp = Game.Add<GamePlay_SpeedUp>("GamePlay_SpeedUp");
		Host.Step();
		Assert.Equal(38f, Player_Handle.speed_top);
		Assert.Contains(Host.Drawn, d => d.Owner == speedUp);
		Host.Run(0.35f);
		// The banner sets speed_top to 38, blinks off by 0.35 s and on again by 0.7 s, and removes
		// itself by 2.2 s.
		Assert.DoesNotContain(Host.Drawn, d => d.Owner == speedUp);
		Host.Run(0.35f);
		Assert.Contains(Host.Drawn, d => d.Owner == speedUp);
		Host.Run(1.5f);
		Assert.False(speedUp);

		Game.Reset();
		Host.SetScreen(1920, 1080, ScreenOrientation.Portrait);
		var panel = Game.Add<GamePlay_Diamonds>("GamePlay_Diamonds");
		panel.xPositionPortrait = 200;
		GamePlay_Diamonds.show = true;
		Host.Run(0.2f);
		Assert.Equal(200, Host.Drawn.Single(d => d.Owner == panel).Rect.x);
		GamePlay_Diamonds.show = false;
		Host.Run(0.2f);
		// When show is false the panel slides far off the left, past x -2000.
		Assert.True(Host.Drawn.Single(d => d.Owner == panel).Rect.x <= -2000);

		Game.Reset();
		var detector = Game.Object("Player", typeof(Rigidbody), typeof(Player_Trigger), typeof(Vehicle_Detector));
		detector.AddComponent<BoxCollider>().isTrigger = true;
		Game.Add<BoxCollider>("Collision_Sides");
		Game.Add<BoxCollider>("Car");
		string[] log = Log(() => Host.Step(2));
		// The order of the lines is ignored.
		Assert.Equal(new[] { "Car", "Collision_Sides", "OK" }, log.OrderBy(l => l));
	}

	static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, $"{expected} != {actual}");

	static void Turned(Component c, int min, int max, Func<int, Vector3> euler) =>
		Assert.Contains(Enumerable.Range(min, max - min), a => Quaternion.Euler(euler(a)).eulerAngles == c.transform.eulerAngles);

	static string[] Log(Action run)
	{
		var output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		// finally restores the console even when run throws.
		try { run(); }
		finally { Console.SetOut(console); }
		// Empty lines are dropped.
		return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}
}
