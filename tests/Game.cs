// Drives the game as the start does: its level builders and its typed commands.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	static Game() { Levels.Register(); }

	// A first launch: nothing saved, the level built and its first frame run, with the same
	// random numbers each time.
	public static void Start(string level)
	{
		PlayerPrefs.DeleteAll();
		Random.seed = 1;
		Time.timeScale = 1;
		Engine.Load(level);
		Engine.Frame();
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.run(command);
	}

	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}
