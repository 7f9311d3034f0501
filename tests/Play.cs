using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as a player does, through the host's commands.
static class Play
{
	public static string Run(params string[] commands) => string.Join("\n", commands.Select(Program.Run));

	// A new game with the levels before n open, then level n chosen in the level menu.
	public static projectile Level(int n)
	{
		Program.Start();
		for (var i = 1; i < n; i++)
			PlayerPrefs.SetInt("Unlock" + i, 1);
		Run("click 160 192", "wait 0.1");
		int row = (n - 1) / 5, y = 77 + 58 * row;
		if (row >= 7)
		{
			Run("touch 160 400 0 -150");
			y -= 144;
		}
		Run($"click {45 + 58 * ((n - 1) % 5)} {y}", "wait 0.1");
		return Find<projectile>("Ball");
	}

	// Frames until done, for at most 60 seconds.
	public static void Until(System.Func<bool> done)
	{
		for (var i = 0; i < 3000 && !done(); i++)
			Program.Run("wait 0.02");
	}

	public static T Find<T>(string name) where T : Component => (T)GameObject.Find(name)?.GetComponent(typeof(T).Name);

	public static int Count(string name) => Runner.scene.Count(go => go.name == name);
}
