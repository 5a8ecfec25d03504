// Stand-in for the Unity engine, not Unity itself: time, saved preferences (held in memory),
// random numbers with Unity's bounds, the console, keys, scene loading and assets.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get { return Engine.FrameStep * timeScale; } }
	}

	/// <summary>A missing key, or a key of another type, reads 0, 0f or "".</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return prefs.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed) { generator = new System.Random(seed); }

		/// <summary>min up to max - 1.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		/// <summary>min up to max, both ends included.</summary>
		public static float Range(float min, float max)
		{
			float t = generator.Next(0, (1 << 24) + 1) / (float)(1 << 24);
			return min + (max - min) * t;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum KeyCode { RightShift, UpArrow, DownArrow, LeftArrow }

	/// <summary>
	/// What the host pressed or released in this frame, by Unity's key names ("q", "1", "space",
	/// "up", "down", "left", "right shift").
	/// </summary>
	public static class Input
	{
		static readonly HashSet<string> down = new HashSet<string>(), up = new HashSet<string>(), held = new HashSet<string>();

		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(Name(key)); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(Name(key)); }

		public static void Press(string name)
		{
			if (held.Add(name)) down.Add(name);
		}

		public static void Release(string name)
		{
			if (held.Remove(name)) up.Add(name);
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}

		internal static void Clear()
		{
			EndFrame();
			held.Clear();
		}

		static string Name(KeyCode key)
		{
			switch (key)
			{
				case KeyCode.RightShift: return "right shift";
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				default: return "left";
			}
		}
	}

	public static class Application
	{
		/// <summary>The scene loads at the end of this frame; the old scene's objects go.</summary>
		public static void LoadLevel(string name) { SceneManager.LoadScene(name); }

		public static string loadedLevelName { get { return SceneManager.GetActiveScene().name; } }

		/// <summary>There is no browser here: the address is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	/// <summary>What the host registered at a path, else null.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>
		/// The host's registration of an asset. A game object given here is a prefab: it leaves the
		/// scene, gets no messages and outlives scene loads.
		/// </summary>
		public static void Add(string path, Object asset)
		{
			if (asset is GameObject prefab)
			{
				prefab.isAsset = true;
				Engine.Unregister(prefab);
			}
			assets[path] = asset;
		}

		public static Object Load(string path) { return assets.TryGetValue(path, out Object asset) ? asset : null; }
		public static Object Load(string path, Type type) { Object asset = Load(path); return type.IsInstanceOfType(asset) ? asset : null; }
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }

		internal static void Clear() { assets.Clear(); }
	}
}
