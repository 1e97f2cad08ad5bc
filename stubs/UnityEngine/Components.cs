/*
 * Stand-ins for the Unity engine's built-in components. They keep their values and do nothing
 * else; the frame loop moves rigidbodies and checks boxes for overlap.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// The Camera on the object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		public static Camera mainCamera { get { return main; } }
	}

	public class AudioClip : Object { }

	public class Texture2D : Object { }

	// Keeps enabled, volume and pitch; plays nothing.
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public float pitch = 1f;
		public void PlayOneShot(AudioClip clip) { }
	}

	// Keeps its bools, ints and speed.
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, int> ints = new Dictionary<string, int>();
		public float speed = 1f;

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
		public void SetInteger(string name, int value) { ints[name] = value; }
	}

	// Falls by (0, -9.81) x gravityScale; no collision response.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1f;
		public float mass = 1f;
	}

	public class Collider2D : Behaviour { }

	// An axis-aligned box of this size around the object's position.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
	}
}
