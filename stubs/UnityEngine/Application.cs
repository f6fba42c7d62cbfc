// Stand-in for the engine's Time, Input, PlayerPrefs, Application (scene loading through the start's builders),
// AsyncOperation and SplashScreen; written from the game's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime = Engine.FrameTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Space, A, D, Q, S, W }

	public static class Input
	{
		static string Name(KeyCode k) { return k.ToString().ToLowerInvariant(); }
		public static bool GetKey(string key) { return Engine.held.Contains(key.ToLowerInvariant()); }
		public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
		public static bool GetKeyDown(string key) { return Engine.down.Contains(key.ToLowerInvariant()); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetKeyUp(string key) { return Engine.up.Contains(key.ToLowerInvariant()); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }
		/// <summary>Button 0 is the key "mouse0", and so on.</summary>
		public static bool GetMouseButton(int button) { return GetKey("mouse" + button); }
	}

	/// <summary>Keeps ints, floats and strings by key; Save writes them to PlayerPrefs.txt in the working
	/// directory, read back on the next start.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs are kept as a tab-separated text file under the working directory, whereas Unity
		/// keeps them in a per-platform store such as the Windows registry.
		/// </summary>
		public static string FilePath = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (var line in File.ReadAllLines(FilePath))
					{
						var p = line.Split('\t');
						if (p.Length != 3) continue;
						if (p[0] == "i") values[p[1]] = int.Parse(p[2], CultureInfo.InvariantCulture);
						else if (p[0] == "f") values[p[1]] = float.Parse(p[2], CultureInfo.InvariantCulture);
						else values[p[1]] = Uri.UnescapeDataString(p[2]);
					}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var kv in Values)
			{
				if (kv.Value is int) lines.Add("i\t" + kv.Key + "\t" + ((int)kv.Value).ToString(CultureInfo.InvariantCulture));
				else if (kv.Value is float) lines.Add("f\t" + kv.Key + "\t" + ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture));
				else lines.Add("s\t" + kv.Key + "\t" + Uri.EscapeDataString((string)kv.Value));
			}
			File.WriteAllLines(FilePath, lines);
		}

		/// <summary>Forgets what was read, so the next call reads the file again (a new start).</summary>
		public static void Reload() { values = null; }
		public static IEnumerable<KeyValuePair<string, object>> All() { return Values; }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.LoadedScene == null ? "" : Engine.LoadedScene.name; } }
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		/// <summary>
		/// The scene switches whole at the end of any frame in which allowSceneActivation is true.
		/// Unlike Unity, no background loading or progress is modelled.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { scene = name };
			Engine.asyncLoads.Add(op);
			return op;
		}
		public static void Quit() { PlayerPrefs.Save(); Engine.quit = true; }
	}

	public sealed class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public bool allowSceneActivation = true;
	}

	public static class SplashScreen
	{
		public static bool isFinished;
		public static void Hide() { isFinished = true; }
	}
}
