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
}
