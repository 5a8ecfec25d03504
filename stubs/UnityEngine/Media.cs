// Stand-in for the Unity engine, not Unity itself: animation parameters, sound, cameras, physics
// bodies, colliders and rendering assets. Nothing is drawn or heard; each keeps what it was told so
// the host can show it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Holds the parameters the scripts set. The host plays the clips: it reads the parameters and
	/// sets which state each layer is in (every layer starts in "None").
	/// </summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		readonly Dictionary<int, string> states = new Dictionary<int, string>();
		public readonly List<string> Played = new List<string>();
		public float speed = 1f;

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
		public void SetLayerWeight(int layer, float weight) { weights[layer] = weight; }
		public float GetLayerWeight(int layer) { return weights.TryGetValue(layer, out float w) ? w : 0f; }

		public void Play(string stateName) { Played.Add(stateName); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			return new AnimatorStateInfo(states.TryGetValue(layer, out string s) ? s : "None");
		}

		/// <summary>The host's side: which state a layer is in now.</summary>
		public void SetState(int layer, string stateName) { states[layer] = stateName; }
	}

	public struct AnimatorStateInfo
	{
		readonly string state;

		public AnimatorStateInfo(string state) { this.state = state; }

		public bool IsName(string name) { return state == name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>Play records the clip it would have played, when the source is enabled.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public readonly List<AudioClip> Played = new List<AudioClip>();

		public void Play()
		{
			if (enabled && gameObject.activeInHierarchy) Played.Add(clip);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The screen size, set by the host.</summary>
		public int pixelWidth = 1280, pixelHeight = 720;

		/// <summary>The camera of the first active object tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Engine.Objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	/// <summary>Keeps the sum of the forces it was given.</summary>
	public class Rigidbody : Component
	{
		public Vector3 force;

		public void AddForce(Vector3 addedForce) { force += addedForce; }
	}

	/// <summary>Contacts are the host's: it sends OnTriggerEnter and OnTriggerStay with a collider.</summary>
	public class Collider : Component
	{
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
		public Texture mainTexture;

		public Material(string name) { this.name = name; }
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public readonly float min, max;

		public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
	}
}
