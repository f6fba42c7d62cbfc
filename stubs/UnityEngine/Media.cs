// Stand-in for the engine's media components: audio, animation, sprites, renderers, text meshes, particles and
// the camera. Nothing is drawn or played; each keeps the values the scripts set and read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }
		/// <summary>A silent clip of the given length in samples.</summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool playOnAwake = true;
		bool playing;
		float startedAt;

		/// <summary>Playing from Play until Stop, or until a clip that doesn't loop has run its length.</summary>
		public bool isPlaying
		{
			get { return playing && (loop || clip == null || Time.time < startedAt + clip.length); }
		}
		public void Play() { playing = true; startedAt = Time.time; }
		public void PlayDelayed(float delay) { playing = true; startedAt = Time.time + delay; }
		public void PlayOneShot(AudioClip oneShot) { }
		public void Stop() { playing = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public sealed class AnimationClip : Object { }
	public sealed class AnimationCurve { }

	public sealed class Animator : Behaviour
	{
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		/// <summary>The state the animator is in; with no controller here it stays as set.</summary>
		public string state = "";
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && v is bool && (bool)v; }
		public void SetTrigger(string name) { parameters[name] = "trigger"; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { name = state }; }
	}

	public struct AnimatorStateInfo
	{
		internal string name;
		public bool IsName(string n) { return name == n; }
	}

	public sealed class Sprite : Object { }

	public sealed class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material materialField;
		public Material material { get { return materialField ?? (materialField = new Material()); } set { materialField = value; } }
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>The active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				var g = GameObject.FindGameObjectWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>() ?? g.AddComponent<Camera>();
			}
		}
	}
}
