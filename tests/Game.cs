using System;
using System.IO;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Plays the game through the start's commands on a fresh PlayerPrefs file.</summary>
	public sealed class Game
	{
		readonly StringWriter output = new StringWriter();
		readonly Session session;

		public Game(string scene, params object[] prefs)
		{
			PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
			PlayerPrefs.Reload();
			for (int i = 0; i < prefs.Length; i += 2)
			{
				var key = (string)prefs[i];
				if (prefs[i + 1] is int) PlayerPrefs.SetInt(key, (int)prefs[i + 1]);
				else if (prefs[i + 1] is float) PlayerPrefs.SetFloat(key, (float)prefs[i + 1]);
				else PlayerPrefs.SetString(key, (string)prefs[i + 1]);
			}
			PlayerPrefs.Save();
			session = new Session(output, scene);
		}

		/// <summary>A run from the menu: the saved character (owned), the mode's button, Play, then the
		/// entrance dive ends on the floor.</summary>
		public static Game Run(string character, string mode, params object[] prefs)
		{
			int n = Array.IndexOf(new[] { "GreenDragon", "BlueBob", "RedDragon", "Dino", "YG", "Cyan" }, character) + 1;
			var all = new object[] { "character", n, "Char" + n + "Purchased", 1 };
			var game = new Game("Menu", Concat(all, prefs));
			game.Do("seed 1", "click Modes." + mode, "click Level.onPlay", "wait 1", "touch " + character + " Floor", "touch " + character + " Floor exit");
			return game;
		}

		static object[] Concat(object[] a, object[] b)
		{
			var r = new object[a.Length + b.Length];
			a.CopyTo(r, 0);
			b.CopyTo(r, a.Length);
			return r;
		}

		/// <summary>Runs the commands, one per line, and returns what they printed.</summary>
		public string Do(params string[] commands)
		{
			output.GetStringBuilder().Clear();
			foreach (var c in commands) session.Execute(c);
			return output.ToString();
		}

		public T Script<T>() where T : Component { return (T)Session.Holder(typeof(T).Name); }
	}
}
