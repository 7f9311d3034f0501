// Stand-in for the Unity engine: scene loading, saved preferences, prefabs, time and the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AsyncOperation
	{
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Runner.Request(name);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Runner.Request(name);
			return new AsyncOperation();
		}

		public static AsyncOperation LoadLevelAsync(int index)
		{
			Runner.pending = index;
			return new AsyncOperation();
		}

		public static int loadedLevel => Runner.loaded;
		public static bool isLoadingLevel => Runner.pending >= 0;

		public static void Quit()
		{
			Runner.Log("quit");
			Runner.quit = true;
		}
	}

	// Kept in memory; unset keys give 0.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, float> values = new Dictionary<string, float>();

		public static int GetInt(string key) => (int)GetFloat(key);
		public static float GetFloat(string key) => values.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	// The prefabs the host registered, by name, ignoring case.
	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);

		public static Object Load(string name)
		{
			if (!prefabs.TryGetValue(name, out var prefab))
				prefab = Register(name, new GameObject(name));
			return prefab;
		}

		// Takes the object and its children out of the scene and keeps it under that name.
		public static GameObject Register(string name, GameObject prefab)
		{
			foreach (var go in prefab.Tree())
				Runner.scene.Remove(go);
			return prefabs[name] = prefab;
		}
	}

	public static class Time
	{
		public const float frame = 0.02f;
		public static float timeScale = 1;
		public static float time, timeSinceLevelLoad;
		public static float deltaTime => frame * timeScale;
	}

	public static class Screen
	{
		public const int width = 320, height = 480;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
