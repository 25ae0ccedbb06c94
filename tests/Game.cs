// Test helpers: the engine's part for the tests, building scenes in code as the scripts join them.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	public static readonly string[] Levels = { "Boot", "MainMenu", "Selection", "Location", "Level_01", "Level_02", "Level_03", "Level_04" };

	/// <summary>A fresh engine with the game's build list, each scene empty unless given.</summary>
	public static void Reset(params (string name, Action build)[] scenes)
	{
		Host.Reset();
		foreach (string level in Levels)
			Host.Scenes.Add(level, Array.Find(scenes, s => s.name == level).build);
	}

	public static GameObject Object(string name, params Type[] components)
	{
		var g = new GameObject(name);
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	public static GameObject Prefab(string name, params Type[] components)
	{
		GameObject g = Host.Prefab(name);
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	public static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

	/// <summary>The boot scene's Controller object, started.</summary>
	public static Controller Controller()
	{
		GameObject g = Object("Controller", typeof(AudioSource), typeof(Controller));
		Host.Step();
		return g.GetComponent<Controller>();
	}

	/// <summary>The level's player at (1, 0, 0) in play: bikes 1 and 2 (bike n placed at height n),
	/// the shadow, and the effect prefabs.</summary>
	public static Player_Handle Rider()
	{
		Object("player_shadow", typeof(MeshRenderer), typeof(Animation));
		GameObject p = Object("Player", typeof(AudioSource), typeof(Rigidbody), typeof(BoxCollider), typeof(Player_Handle));
		p.tag = "Player";
		p.transform.position = new Vector3(1, 0, 0);
		var h = p.GetComponent<Player_Handle>();
		h.player = new GameObject[3];
		for (int i = 1; i < 3; i++)
		{
			h.player[i] = Prefab("Bike", typeof(Animation));
			h.player[i].transform.position = new Vector3(0, i, 0);
		}
		h.effect_powerup = h.effect_monsterkill = h.score_message_small = Prefab("Effect");
		h.effect_crash = Prefab("Crash");
		Host.Step();
		global::Controller.canPlay = true;
		return h;
	}
}
