/*
 * Stand-ins for the Unity engine's math types: vectors, rects, colours, the GUI matrix (scale and
 * translation; every caller's rotation is the identity), Mathf and a seedable Random.
 */
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		// Moves at most maxDistanceDelta toward target and lands exactly on it.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0f) return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}
	}

	// Every rotation here is the identity.
	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}

	public struct Matrix4x4
	{
		public float m00, m11, m03, m13;

		public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1f, m11 = 1f }; } }

		/// <summary>
		/// Unlike Unity's full matrix, only x and y scale and translation are kept and the rotation
		/// is dropped. Engine.Draw maps GUI rects with just these four entries.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			return new Matrix4x4 { m00 = scale.x, m11 = scale.y, m03 = position.x, m13 = position.y };
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Clamp01(float f) { return Math.Clamp(f, 0f, 1f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>
		/// Write-only, unlike Unity's readable seed. Each set makes a new generator and restarts
		/// the sequence.
		/// </summary>
		public static int seed { set { generator = new System.Random(value); } }

		// The max is excluded.
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

		// Between the two bounds, in either order.
		public static float Range(float min, float max) { return min + (max - min) * (float)generator.NextDouble(); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.magnitude > 1f);
				return v;
			}
		}
	}
}
