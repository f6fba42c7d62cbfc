using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// The engine player's part: loads a scene and plays it on typed commands, one per line (see README).
	/// </summary>
	public class Session
	{
		readonly TextWriter output;
		int loads;

		public Session(TextWriter output, string firstScene)
		{
			this.output = output;
			Scenes.RegisterAll();
			Engine.Reset();
			PlayerPrefs.Reload();
			SplashScreen.isFinished = false;
			Engine.Load(firstScene);
			loads = Engine.loads;
		}

		/// <summary>Runs one command; false once the game has quit.</summary>
		public bool Execute(string line)
		{
			var words = line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return !Engine.quit;
			string arg = words.Length > 1 ? words[1] : "", rest = words.Length > 2 ? words[2] : "";
			// The player sees the scene's first frame before it can click or touch anything.
			if (Engine.sceneFrames == 0 && (words[0] == "click" || words[0] == "touch" || words[0] == "type")) Engine.Frame();
			switch (words[0])
			{
				case "wait": Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "press": Engine.Press(arg); break;
				case "release": Engine.Release(arg); break;
				case "click": Click(arg); Engine.EndFrame(); break;
				case "touch": Touch(arg, rest); Engine.EndFrame(); break;
				case "show": Show(); break;
				case "prefs":
					foreach (var kv in PlayerPrefs.All().OrderBy(kv => kv.Key, StringComparer.Ordinal))
						output.WriteLine(kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
					break;
				case "type": ((InputField)Field(arg)).text = rest; Engine.EndFrame(); break;
				case "drag": Drag(arg, float.Parse(rest, CultureInfo.InvariantCulture)); break;
				case "add":
					var g = new GameObject(arg);
					g.AddComponent(Script(arg));
					Scenes.Fill();
					break;
				case "seed": UnityEngine.Random.InitState(int.Parse(arg)); break;
				case "quit": Application.Quit(); break;
				default: output.WriteLine("unknown command: " + words[0]); break;
			}
			if (Engine.loads != loads)
			{
				loads = Engine.loads;
				output.WriteLine("scene: " + Application.loadedLevelName);
			}
			return !Engine.quit;
		}

		static System.Type Script(string name)
		{
			var t = typeof(Menu1).Assembly.GetTypes().FirstOrDefault(x => x.Name == name && typeof(MonoBehaviour).IsAssignableFrom(x));
			if (t == null) throw new ArgumentException("no script " + name);
			return t;
		}

		/// <summary>The scene's script of that class, on an active object where there is one.</summary>
		public static Component Holder(string script)
		{
			var type = Script(script);
			Component found = null;
			foreach (var g in Engine.Live())
			{
				var c = g.GetComponent(type);
				if (c == null) continue;
				if (g.activeInHierarchy) return c;
				if (found == null) found = c;
			}
			if (found == null) throw new ArgumentException("no object holds " + script);
			return found;
		}

		void Click(string target)
		{
			int dot = target.LastIndexOf('.');
			var c = Holder(target.Substring(0, dot));
			var m = c.GetType().GetMethod(target.Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance);
			if (m == null) throw new ArgumentException("no public method " + target);
			// A button that the script shows and hides itself (onBuy: buyButton), or that sits on an object a script
			// shows and hides (ShownBy), can't be pressed while hidden.
			var name = m.Name.StartsWith("on") ? m.Name.Substring(2) : m.Name;
			var button = c.GetType().GetField(char.ToLowerInvariant(name[0]) + name.Substring(1) + "Button");
			string shownBy;
			var shown = button != null ? button.GetValue(c)
				: ShownBy.TryGetValue(target, out shownBy) || ShownBy.TryGetValue(m.Name, out shownBy) ? Field(shownBy) : null;
			if (shown is GameObject && !((GameObject)shown).activeInHierarchy)
			{
				output.WriteLine("hidden: " + target);
				return;
			}
			Engine.Call(c, m.Name, m.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : null).ToArray());
		}

		void Touch(string script, string rest)
		{
			var words = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			var self = Holder(script).gameObject;
			var other = GameObject.Find(words[0]) ?? Engine.Live().FirstOrDefault(g => g.name == words[0]);
			if (other == null)
			{
				other = new GameObject(words[0]);
				other.transform.position = self.transform.position;
			}
			Engine.Touch(self, other, words.Length > 1 ? words[1] : "enter");
		}

		/// <summary>The object that holds each button, where it is not the method's own xxxButton field; BuyLife is
		/// every character's.</summary>
		static readonly Dictionary<string, string> ShownBy = new Dictionary<string, string> {
			{ "Menu1.onBuyCharacter", "Menu1.buyButton" },
			{ "PerkUpgrade.onPerk1", "PerkUpgrade.Perk1SP" },
			{ "PerkUpgrade.onPerk2", "PerkUpgrade.Perk2SP" },
			{ "PerkUpgrade.onPerk3", "PerkUpgrade.Perk3SP" },
			{ "PerkUpgrade.onPerk4", "PerkUpgrade.Perk4SP" },
			{ "PerkUpgrade.onPerk5", "PerkUpgrade.Perk5SP" },
			{ "BuyLife", "LifeContinue.continueBuyBlock" },
			{ "LifeContinue.ShowAdContinue", "LifeContinue.continueWatchBlock" },
			{ "LifeContinue.ShowAdDouble", "LifeContinue.DoubleUpBlock" } };

		static object Field(string target)
		{
			int dot = target.LastIndexOf('.');
			var c = Holder(target.Substring(0, dot));
			return c.GetType().GetField(target.Substring(dot + 1)).GetValue(c);
		}

		/// <summary>A finger on the object named NAME: mouse0 held while it moves by dx over five frames.</summary>
		static void Drag(string name, float dx)
		{
			var dragged = GameObject.Find(name);
			Engine.Press("mouse0");
			for (int i = 0; i < 5; i++)
			{
				dragged.transform.position += new Vector3(dx / 5, 0, 0);
				Engine.Frame();
			}
			Engine.Release("mouse0");
		}

		void Show()
		{
			foreach (var g in Engine.Live().Where(g => g.activeInHierarchy))
			{
				var t = g.GetComponent<Text>();
				if (t != null && t.enabled && t.text != "") output.WriteLine(g.name + ": " + t.text);
				var i = g.GetComponent<Image>();
				if (i != null && i.enabled && i.fillAmount != 1f) output.WriteLine(g.name + ": bar " + i.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
			}
		}
	}
}
