// Stand-in for the engine: renderers, cameras, sound and animation keep their state; nothing is
// drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		/// <summary>
		/// Any other property name is ignored, unlike Unity, which stores the texture under
		/// whatever property name is given.
		/// </summary>
		public void SetTexture(string propertyName, Texture texture) { if (propertyName == "_MainTex") mainTexture = texture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = { new Material() };
		bool ownMaterials;

		public Material sharedMaterial { get { return sharedMaterials[0]; } set { sharedMaterials[0] = value; } }
		// The first use gives this renderer its own copies of the materials.
		public Material[] materials
		{
			get
			{
				if (!ownMaterials)
				{
					ownMaterials = true;
					Material[] own = new Material[sharedMaterials.Length];
					for (int i = 0; i < own.Length; i++)
						own[i] = new Material { name = sharedMaterials[i].name, mainTexture = sharedMaterials[i].mainTexture, mainTextureOffset = sharedMaterials[i].mainTextureOffset };
					sharedMaterials = own;
				}
				return sharedMaterials;
			}
		}
		public Material material { get { return materials[0]; } }

		internal override void Copied(Component original) { ownMaterials = false; }
	}

	public class TrailRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fov = 60;
		public Rect rect = new Rect(0, 0, 1, 1);

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float aspect = Screen.width * rect.width / (Screen.height * rect.height);
			float h = (float)Math.Tan(fov * Mathf.Deg2Rad / 2) * p.z;
			return new Vector3((p.x / (h * aspect) + 1) / 2, (p.y / h + 1) / 2, p.z);
		}
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1;
		public float pitch = 1;
		bool playing;
		double startedAt;

		// A clip that does not loop stops by itself after its length.
		public bool isPlaying
		{
			// Pitch plays no part here, while in Unity it changes how fast, and so how long, the
			// clip plays.
			get { return playing && clip != null && (loop || EngineLoop.unscaledTime - startedAt < clip.length); }
		}
		public void Play() { playing = true; startedAt = EngineLoop.unscaledTime; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
		public float weight = 1;
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		// The clip that plays now, or null.
		public string playing;

		public void AddClip(string clipName) { states[clipName] = new AnimationState(); }
		public AnimationState this[string clipName]
		{
			get { AnimationState s; return states.TryGetValue(clipName, out s) ? s : null; }
		}
		public bool Play(string clipName)
		{
			if (!states.ContainsKey(clipName)) return false;
			playing = clipName;
			return true;
		}
		/// <summary>
		/// Switches at once with no blend, unlike Unity's fade.
		/// </summary>
		public void CrossFade(string clipName) { Play(clipName); }
		public void Stop() { playing = null; }
		public bool IsPlaying(string clipName) { return playing == clipName; }

		internal override void Copied(Component original)
		{
			foreach (string clipName in ((Animation)original).states.Keys) AddClip(clipName);
		}
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// withChildren is ignored and no child systems start, unlike Unity.
		/// </summary>
		public void Play(bool withChildren) { isPlaying = true; }
		public void Stop(bool withChildren) { isPlaying = false; }
	}

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

	public static class QualitySettings
	{
		public static AnisotropicFiltering anisotropicFiltering;
	}
}
