using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// One builder per scene that the game loads: the scripts that scene holds, on objects named and tagged as
	/// the scripts look them up, the links that must reach another object, and a blank placeholder for every
	/// other empty field, as the scene file would have supplied.
	/// </summary>
	public static partial class Scenes
	{
		static readonly List<GameObject> assets = new List<GameObject>();

		public static void RegisterAll()
		{
			Engine.Register("Menu", Menu);
			Engine.Register("MenuToGame", () => { Obj("Loading", typeof(LoadingM2G)); Fill(); });
			Engine.Register("GameToMenu", () => { Obj("Loading", typeof(LoadingG2M)); Fill(); });
			Engine.Register("Desert1", Desert1);
			Engine.Register("MainMenu", () => { Obj("MainMenu", typeof(MainMenu), typeof(LevelSelection)); Fill(); });
			Engine.Register("Upgrades", () => { Obj("Upgrades", typeof(Upgrades)); Fill(); });
			Engine.Register("Level1A", Level1A);
		}

		/// <summary>An object of the scene holding the given scripts.</summary>
		static GameObject Obj(string name, params Type[] scripts)
		{
			var g = new GameObject(name);
			foreach (var t in scripts) g.AddComponent(t);
			return g;
		}

		static GameObject Obj(string name, string tag, params Type[] scripts)
		{
			var g = Obj(name, scripts);
			g.tag = tag;
			return g;
		}

		/// <summary>A prefab: an object outside the scene that only Instantiate copies.</summary>
		static GameObject Prefab(string name, params Type[] scripts)
		{
			var g = Engine.Asset(Obj(name, scripts));
			assets.Add(g);
			return g;
		}

		static T Set<T>(GameObject g, string field, T value)
		{
			foreach (var c in g.GetComponents<MonoBehaviour>())
			{
				var f = c.GetType().GetField(field);
				if (f != null) f.SetValue(c, value);
			}
			return value;
		}

		static string Key(string name) { return new string(name.Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant(); }

		/// <summary>
		/// Links each empty field of the scene's scripts (and the prefabs') to the scene object of that name or
		/// script, else to a blank placeholder named Script.field.
		/// </summary>
		public static void Fill()
		{
			var real = Engine.Live().ToList();
			var named = new Dictionary<string, GameObject>();
			foreach (var g in real) named.TryAdd(Key(g.name), g);
			var owners = real.Concat(assets).ToList();
			assets.Clear();
			foreach (var g in owners)
			{
				var prefab = real.Contains(g) ? null : g.transform;
				foreach (var c in g.GetComponents<MonoBehaviour>())
					for (var t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
						foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
						{
							if (f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
							var v = f.GetValue(c);
							if (v != null && !(v is UnityEngine.Object && (UnityEngine.Object)v == null)) continue;
							GameObject match;
							named.TryGetValue(Key(f.Name), out match);
							var filled = Blank(f.FieldType, t.Name + "." + f.Name, match, real, prefab);
							if (filled != null) f.SetValue(c, filled);
						}
			}
		}

		/// <summary>A prefab's own placeholders go inside it, so that each copy gets its own.</summary>
		static object Blank(Type type, string name, GameObject match, List<GameObject> real, Transform prefab)
		{
			if (type == typeof(GameObject)) return match ?? Inside(new GameObject(name), prefab);
			if (typeof(MonoBehaviour).IsAssignableFrom(type))
				return real.Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
			if (typeof(Component).IsAssignableFrom(type))
			{
				if (match != null && match.GetComponent(type) != null) return match.GetComponent(type);
				var g = new GameObject(name);
				if (type == typeof(Transform)) return Engine.Asset(g).transform;
				return Inside(g, prefab).AddComponent(type);
			}
			if (type == typeof(AudioClip)) return AudioClip.Create(name, 2 * 44100, 1, 44100, false);
			if (type == typeof(Sprite) || type == typeof(AnimationClip) || type == typeof(Material))
			{
				var o = (UnityEngine.Object)Activator.CreateInstance(type);
				o.name = name;
				return o;
			}
			if (type == typeof(AnimationCurve)) return new AnimationCurve();
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
			return null;
		}

		static GameObject Inside(GameObject g, Transform prefab)
		{
			if (prefab == null) return g;
			Engine.Asset(g).transform.parent = prefab;
			return g;
		}
	}
}
