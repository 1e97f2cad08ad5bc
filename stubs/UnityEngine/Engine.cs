/*
 * Stand-in for the Unity engine's player loop, driven by the host one frame at a time: Start,
 * physics, Update, coroutines, OnGUI, then the objects marked by Destroy go. Every call into a
 * script is guarded: an exception is printed as one line and the frame goes on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static List<Routine> routines = new List<Routine>();
		internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		internal static List<Drawn> drawing = new List<Drawn>();
		internal static Vector2? click;
		internal static int frameCount;

		// What the GUI drew in the last frame, in drawing order.
		public static List<Drawn> LastFrame = new List<Drawn>();

		public static List<GameObject> Objects { get { return Live(); } }

		public static void Press(KeyCode key) { Input.pressed = key; }

		// The click goes to the first Button drawn next frame whose screen rect holds the point.
		public static void Click(Vector2 point) { click = point; }

		public static void Touch(GameObject target)
		{
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour) Call(c, "OnMouseDown");
		}

		public static void Frame()
		{
			frameCount++;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started) continue;
				b.started = true;
				Call(b, "Start");
			}
			Physics();
			foreach (MonoBehaviour b in Behaviours()) Call(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (!r.done && frameCount >= r.frame && Time.time >= r.time) Step(r);
			routines.RemoveAll(r => r.done);
			drawing = new List<Drawn>();
			foreach (MonoBehaviour b in Behaviours())
			{
				GUI.matrix = Matrix4x4.identity;
				GUI.color = Color.white;
				Call(b, "OnGUI");
			}
			LastFrame = drawing;
			click = null;
			Input.pressed = null;
			foreach (Object o in doomed.ToArray()) Remove(o);
			doomed.Clear();
		}

		internal static List<GameObject> Live()
		{
			return objects.FindAll(g => g.activeInHierarchy);
		}

		internal static List<GameObject> Tree(GameObject root)
		{
			List<GameObject> tree = new List<GameObject> { root };
			foreach (Transform child in root.transform.children) tree.AddRange(Tree(child.gameObject));
			return tree;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in Live())
				foreach (Component c in g.components)
					if (c is MonoBehaviour b && b.enabled) list.Add(b);
			return list;
		}

		// Gravity moves each rigidbody; boxes that begin to overlap send OnTriggerEnter2D both ways.
		static void Physics()
		{
			List<BoxCollider2D> boxes = new List<BoxCollider2D>();
			foreach (GameObject g in Live())
			{
				Rigidbody2D body = g.rigidbody2D;
				if (body != null)
				{
					body.velocity = new Vector2(body.velocity.x, body.velocity.y - 9.81f * body.gravityScale * Time.deltaTime);
					g.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0f) * Time.deltaTime;
				}
				foreach (Component c in g.components)
					if (c is BoxCollider2D box && box.enabled) boxes.Add(box);
			}
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					if (boxes[i].gameObject == boxes[j].gameObject || !Overlap(boxes[i], boxes[j])) continue;
					now.Add((boxes[i], boxes[j]));
					if (touching.Contains((boxes[i], boxes[j]))) continue;
					Trigger(boxes[i], boxes[j]);
					Trigger(boxes[j], boxes[i]);
				}
			touching = now;
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position;
			return Mathf.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2f && Mathf.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2f;
		}

		static void Trigger(Collider2D self, Collider2D other)
		{
			foreach (Component c in self.gameObject.components.ToArray())
				if (c is MonoBehaviour) Call(c, "OnTriggerEnter2D", other);
		}

		internal static void Awaken(Component c)
		{
			if (!(c is MonoBehaviour)) return;
			Call(c, "Awake");
			Call(c, "OnEnable");
		}

		// Calls a script's method by name if it has one; an exception is printed, not thrown.
		internal static object Call(Component target, string methodName, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return null;
			try
			{
				return method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, target.GetType().Name + "." + methodName);
				return null;
			}
		}

		static void Report(Exception e, string where)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + where + ")");
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return;
			Routine r = new Routine { owner = owner, routine = routine, name = name };
			routines.Add(r);
			Step(r);
		}

		// Runs a coroutine to its next yield: WaitForSeconds resumes after that much game time,
		// anything else next frame.
		static void Step(Routine r)
		{
			try
			{
				if (!r.routine.MoveNext())
				{
					r.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Report(e, r.owner.GetType().Name + " coroutine");
				r.done = true;
				return;
			}
			r.frame = frameCount + 1;
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.time = wait == null ? 0f : Time.time + wait.seconds;
		}

		static void Remove(Object o)
		{
			if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				routines.ForEach(r => { if (r.owner == c) r.done = true; });
				return;
			}
			GameObject g = (GameObject)o;
			foreach (GameObject part in Tree(g))
			{
				objects.Remove(part);
				routines.ForEach(r => { if (r.owner != null && r.owner.gameObject == part) r.done = true; });
			}
			g.transform.parent = null;
		}

		internal static void Draw(string kind, Rect rect, string text, string style)
		{
			Matrix4x4 m = GUI.matrix;
			Rect screen = new Rect(m.m00 * rect.x + m.m03, m.m11 * rect.y + m.m13, m.m00 * rect.width, m.m11 * rect.height);
			drawing.Add(new Drawn { kind = kind, style = style, text = text, rect = screen, alpha = GUI.color.a });
		}
	}

	// One GUI call of a frame: its kind (Box, Label, Button, DrawTexture), style, text and screen rect.
	public class Drawn
	{
		public string kind, style, text;
		public Rect rect;
		public float alpha;
	}

	internal class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator routine;
		public string name;
		public int frame;
		public float time;
		public bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60f; } }
		public static float time;
	}

	public enum KeyCode { LeftArrow, RightArrow }

	// The host presses a key for one frame: GetKeyDown and GetKey are true in that frame.
	public static class Input
	{
		internal static KeyCode? pressed;
		public static bool GetKeyDown(KeyCode key) { return pressed == key; }
		public static bool GetKey(KeyCode key) { return pressed == key; }
	}
}
