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
