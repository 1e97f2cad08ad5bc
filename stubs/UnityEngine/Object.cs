/*
 * Stand-in for the Unity engine's object model: objects, game objects with their components and
 * transforms, and behaviours. Instantiate copies an object tree; Destroy takes effect at frame end.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1 }

	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		public HideFlags hideFlags;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity, only a GameObject can be copied here. Passing a component throws an
			// invalid cast.
			GameObject copy = Copy((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.rotation = rotation;
			// Unlike Unity, which keeps the original's active state, every copy comes out active,
			// so a clone of an inactive prefab is live at once.
			copy.SetActive(true);
			foreach (GameObject g in Engine.Tree(copy))
				foreach (Component c in g.components)
					Engine.Awaken(c);
			return copy;
		}

		// Copies the object, its components' field values and its children.
		static GameObject Copy(GameObject original, Transform parent)
		{
			Transform transform = (Transform)original.transform.MemberwiseClone();
			transform.children = new List<Transform>();
			GameObject copy = new GameObject(original.name, transform);
			copy.tag = original.tag;
			copy.active = original.active;
			foreach (Component c in original.components)
			{
				if (c == original.transform) continue;
				// This is a shallow copy. Unlike Unity, a clone's fields that point at objects
				// inside the copied tree still point at the original's, and lists and arrays are
				// shared between the two.
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add(clone);
			}
			transform.parent = parent;
			foreach (Transform child in original.transform.children.ToArray())
				Copy(child.gameObject, transform);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.doomed.Add(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject(string name) : this(name, new Transform()) { }

		internal GameObject(string name, Transform transform)
		{
			this.name = name;
			this.transform = transform;
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Unlike Unity, activating sends no Awake or OnEnable and deactivating sends no
			// OnDisable. Only the flag changes.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy) Engine.Awaken(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		// Calls the method of that name, private ones too, on this object's behaviours.
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, methodName);
		}

		public static GameObject Find(string name)
		{
			return Engine.Live().Find(g => g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.Live().Find(g => g.tag == tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Live().FindAll(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localEulerAngles;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		// World position: the parent's position plus the local one (no rotation or scale).
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform FindChild(string name)
		{
			return children.Find(t => t.name == name);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine, null);
		}

		// Finds the method by name, private ones too.
		public void StartCoroutine(string methodName)
		{
			Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.routines.ForEach(r => { if (r.owner == this && r.name == methodName) r.done = true; });
		}

		public void StopCoroutine(IEnumerator routine)
		{
			Engine.routines.ForEach(r => { if (r.routine == routine) r.done = true; });
		}
	}
}
