// Stand-in for the engine's player loop: scenes, the frame clock, messages, coroutines, Invoke, Instantiate,
// Destroy and the physics steps. The start (example/) registers a builder per scene and feeds keys and contacts;
// nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Scene
	{
		public readonly string name;
		internal readonly List<GameObject> objects = new List<GameObject>();
		internal Scene(string name) { this.name = name; }
	}

	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static Scene scene, building;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static string pendingLoad;
		internal static readonly List<AsyncOperation> asyncLoads = new List<AsyncOperation>();
		static float fixedAccum;
		public static int frame;
		/// <summary>Frames run since the loaded scene was built, and scenes loaded so far.</summary>
		public static int sceneFrames, loads;
		public static bool quit;
		/// <summary>Exceptions the scripts threw; each is printed and the frame goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		class Pending { public MonoBehaviour owner; public string method; public float due, repeat; }

		public static Scene LoadedScene { get { return scene; } }
		public static void Register(string sceneName, Action builder) { builders[sceneName] = builder; }

		/// <summary>Ends the loaded scene and builds the named one, then wakes its active objects.</summary>
		public static void Load(string sceneName)
		{
			EndScene();
			sceneFrames = 0;
			loads++;
			scene = new Scene(sceneName);
			building = scene;
			Action builder;
			try { if (builders.TryGetValue(sceneName, out builder)) builder(); }
			finally { building = null; }
			foreach (var g in scene.objects.ToArray())
				if (g.transform.parent == null) Wake(g);
		}

		/// <summary>Forgets the scene, clock, keys and errors, for a fresh start.</summary>
		public static void Reset()
		{
			EndScene();
			scene = null;
			held.Clear(); down.Clear(); up.Clear();
			quit = false; frame = 0; fixedAccum = 0; Errors.Clear();
			Time.time = 0; Time.timeScale = 1; Time.fixedDeltaTime = 0.02f; Time.deltaTime = FrameTime;
			AudioListener.volume = 1;
		}

		/// <summary>Destroys the loaded scene's objects and drops what was pending for it.</summary>
		static void EndScene()
		{
			if (scene != null)
				foreach (var g in scene.objects.ToArray()) Kill(g);
			coroutines.Clear(); invokes.Clear(); doomed.Clear(); asyncLoads.Clear();
			pendingLoad = null;
		}

		/// <summary>Takes an object out of the scene, as a prefab asset that only Instantiate copies.</summary>
		public static GameObject Asset(GameObject g)
		{
			if (g.scene != null) g.scene.objects.Remove(g);
			g.scene = null;
			return g;
		}

		public static IEnumerable<GameObject> Live()
		{
			if (scene == null) yield break;
			foreach (var g in scene.objects.ToArray())
				if (!g.destroyed) yield return g;
		}

		public static void Press(string key) { key = key.ToLowerInvariant(); if (held.Add(key)) down.Add(key); }
		public static void Release(string key) { key = key.ToLowerInvariant(); if (held.Remove(key)) up.Add(key); }

		/// <summary>Runs frames of 0.02 s for the given seconds.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds / FrameTime); i < n && !quit; i++) Frame();
		}

		public static void Frame()
		{
			frame++;
			sceneFrames++;
			// Every frame advances a fixed 0.02 s scaled by timeScale, whereas Unity measures
			// deltaTime from real time; a one-second wait is always 50 frames here.
			float dt = FrameTime * Time.timeScale;
			Time.time += dt;
			fixedAccum += dt;
			while (Time.timeScale > 0 && fixedAccum >= Time.fixedDeltaTime * 0.999f)
			{
				fixedAccum -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (var b in Behaviours()) { Begin(b); if (Runs(b)) Call(b, "FixedUpdate"); }
				Physics2D.Step(Time.fixedDeltaTime);
			}
			Time.deltaTime = dt;
			foreach (var b in Behaviours()) Begin(b);
			foreach (var b in Behaviours()) if (b.started && Runs(b)) Call(b, "Update");
			foreach (var c in invokes.ToArray())
			{
				if (c.owner.destroyed) { invokes.Remove(c); continue; }
				if (Time.time + 1e-4f < c.due) continue;
				if (c.repeat > 0) c.due += c.repeat; else invokes.Remove(c);
				Call(c.owner, c.method);
			}
			Resume(false);
			foreach (var b in Behaviours()) if (b.started && Runs(b)) Call(b, "LateUpdate");
			Resume(true);
			down.Clear();
			up.Clear();
			EndFrame();
		}

		/// <summary>The end of a frame: due destroys, then a scene load that was asked for. The start runs it
		/// after what it delivers between frames too (clicks, contacts), as those happen within a frame.</summary>
		public static void EndFrame()
		{
			foreach (var d in doomed.ToArray())
				if (Time.time + 1e-4f >= d.Value) { doomed.Remove(d); Kill(d.Key); }
			foreach (var op in asyncLoads.ToArray())
				if (op.allowSceneActivation) { pendingLoad = op.scene; asyncLoads.Remove(op); }
			if (pendingLoad != null) Load(pendingLoad);
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }
		static void Begin(MonoBehaviour b) { if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); } }

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (var g in Live())
				if (g.activeInHierarchy)
					foreach (var c in g.components.ToArray())
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		internal static void Wake(GameObject g)
		{
			if (building != null || g.scene == null || g.destroyed || !g.activeInHierarchy) return;
			foreach (var c in g.components.ToArray()) Awake(c);
			foreach (var t in g.transform.Children.ToArray()) Wake(t.gameObject);
		}

		internal static void Awake(Component c)
		{
			var b = c as MonoBehaviour;
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call(b, "Awake");
			Call(b, "Main");
		}

		/// <summary>Calls a message by name on the script's class or its bases, public or not.</summary>
		public static object Call(object target, string name, params object[] args)
		{
			var m = Method(target.GetType(), name, args.Length);
			if (m == null) return null;
			try
			{
				var r = m.Invoke(target, args);
				if (r is IEnumerator && target is MonoBehaviour) return StartCoroutine((MonoBehaviour)target, (IEnumerator)r);
				return r;
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
			catch (ArgumentException e) { Report(e); }
			return null;
		}

		internal static MethodInfo Method(Type type, string name, int argc)
		{
			string key = type.FullName + "." + name + "/" + argc;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (var t = type; t != null && m == null; t = t.BaseType)
				foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == argc) { m = mi; break; }
			return methods[key] = m;
		}

		static void Report(Exception e)
		{
			Errors.Add(e);
			Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { c.done = true; coroutines.Remove(c); return; }
			c.waiting = c.routine.Current;
			c.until = frame;
			if (c.waiting is WaitForSeconds) c.until = Time.time + ((WaitForSeconds)c.waiting).seconds;
			else if (c.waiting is IEnumerator) c.waiting = StartCoroutine(c.owner, (IEnumerator)c.waiting);
		}

		static void Resume(bool endOfFrame)
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; coroutines.Remove(c); continue; }
				var w = c.waiting;
				bool ready;
				if (w is WaitForEndOfFrame) ready = endOfFrame;
				else if (endOfFrame) ready = false;
				else if (w is WaitForSeconds) ready = Time.time + 1e-4f >= c.until;
				else if (w is Coroutine) ready = ((Coroutine)w).done;
				else ready = c.until < frame;
				if (ready) Step(c);
			}
		}

		internal static void StopCoroutines(Object owner)
		{
			foreach (var c in coroutines.ToArray())
				if (c.owner == owner || c.owner.gameObject == owner) { c.done = true; coroutines.Remove(c); }
		}

		internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new Pending { owner = owner, method = method, due = Time.time + time, repeat = repeat });
		}

		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null)) return;
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0, t)));
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			var g = obj as GameObject;
			if (g != null)
			{
				foreach (var t in g.transform.Children.ToArray()) Kill(t.gameObject);
				// Components are only flagged as destroyed, here and when a scene ends, and no
				// OnDestroy message is sent; Unity sends OnDestroy to each script of a destroyed
				// object.
				foreach (var c in g.components) c.destroyed = true;
				if (g.scene != null) g.scene.objects.Remove(g);
				g.destroyed = true;
				StopCoroutines(g);
				return;
			}
			obj.destroyed = true;
			var comp = obj as Component;
			if (comp != null) { comp.gameObject.components.Remove(comp); StopCoroutines(comp); }
		}

		/// <summary>Copies an object with its children and components, as Instantiate does.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			var comp = original as Component;
			var src = comp != null ? comp.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			var copy = Copy(src, map);
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.name = src.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			Wake(copy);
			return comp != null ? map[comp] : copy;
		}

		static GameObject Copy(GameObject src, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag };
			g.activeSelfField = src.activeSelfField;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (var c in src.components)
			{
				if (c is Transform) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObjectField = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (var t in src.transform.Children)
				Copy(t.gameObject, map).transform.parent = g.transform;
			return g;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Engine).Assembly;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (engineType ? t == typeof(MonoBehaviour) : !Serialized(f)) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		/// <summary>
		/// Unlike Unity, a private field marked SerializeField is not copied and keeps its default
		/// in the clone.
		/// </summary>
		static bool Serialized(FieldInfo f)
		{
			if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly) return false;
			return f.IsPublic;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			var o = value as Object;
			Object mapped;
			if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out mapped) ? mapped : o;
			var array = value as Array;
			if (array != null)
			{
				var a = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < a.Length; i++) a.SetValue(Remap(array.GetValue(i), map), i);
				return a;
			}
			var list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				var l = (IList)Activator.CreateInstance(value.GetType());
				foreach (var item in list) l.Add(Remap(item, map));
				return l;
			}
			// Any other reference, such as an instance of a plain serializable class, is shared by
			// the original and the copy, whereas Unity's Instantiate gives the copy its own
			// instance.
			return value;
		}

		/// <summary>Reports a contact between two objects, as the physics engine would: both hear of it.
		/// kind is "enter" (trigger), "exit" (trigger exit) or "hit" (collision).</summary>
		public static void Touch(GameObject a, GameObject b, string kind)
		{
			Tell(a, b, kind);
			Tell(b, a, kind);
		}

		static void Tell(GameObject self, GameObject other, string kind)
		{
			if (self.destroyed || !self.activeInHierarchy) return;
			// A BoxCollider2D is added to the other object when it has no collider, which Unity
			// never does, and that collider stays on the object.
			var otherCollider = other.GetComponent<Collider2D>() ?? other.AddComponent<BoxCollider2D>();
			foreach (var c in self.components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				// The message follows kind alone, whereas Unity chooses between trigger and
				// collision messages by each collider's isTrigger. An "exit" here sends both exit
				// messages.
				if (kind == "hit")
				{
					// The one contact lies midway between the two positions, with its normal
					// pointing from other to self: with self at (0,0) and other at (2,0), the
					// point is (1,0) and the normal (-1,0).
					var contact = new ContactPoint2D { point = (Vector2)(self.transform.position + other.transform.position) / 2, normal = ((Vector2)(self.transform.position - other.transform.position)).normalized };
					Call(c, "OnCollisionEnter2D", new Collision2D { gameObject = other, collider = otherCollider, contacts = new[] { contact } });
				}
				else if (kind == "exit")
				{
					Call(c, "OnTriggerExit2D", otherCollider);
					Call(c, "OnCollisionExit2D", new Collision2D { gameObject = other, collider = otherCollider, contacts = new ContactPoint2D[0] });
				}
				else Call(c, "OnTriggerEnter2D", otherCollider);
			}
		}
	}
}
