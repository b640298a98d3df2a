// A plain stand-in for the Unity engine: vectors, rotations, rectangles and random numbers.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public void Normalize ()
		{
			float m = (float)Math.Sqrt (x * x + y * y);
			if (m > 1e-5f) {
				x /= m;
				y /= m;
			} else {
				x = 0;
				y = 0;
			}
		}

		/// <summary>
		/// Only Vector3 to Vector2 converts implicitly here; Unity also converts Vector2 to
		/// Vector3, with z set to 0.
		/// </summary>
		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this (x, y, 0)
		{
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt (sqrMagnitude); } }

		public static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		/// <summary>
		/// Internal here, while Unity's Vector3.Cross is public, so game code cannot call it
		/// through this stub.
		/// </summary>
		internal static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		/// <summary>
		/// Unity's order: z, then x, then y, in degrees.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			double h = Math.PI / 360;
			Quaternion qx = new Quaternion ((float)Math.Sin (x * h), 0, 0, (float)Math.Cos (x * h));
			Quaternion qy = new Quaternion (0, (float)Math.Sin (y * h), 0, (float)Math.Cos (y * h));
			Quaternion qz = new Quaternion (0, 0, (float)Math.Sin (z * h), (float)Math.Cos (z * h));
			return qy * qx * qz;
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		public Vector3 eulerAngles {
			get {
				double m02 = 2 * (x * z + w * y), m12 = 2 * (y * z - w * x), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double d = 180 / Math.PI;
				return new Vector3 (Degrees (Math.Asin (Math.Max (-1, Math.Min (1, -m12))) * d), Degrees (Math.Atan2 (m02, m22) * d), Degrees (Math.Atan2 (m10, m11) * d));
			}
		}

		static float Degrees (double a)
		{
			a %= 360;
			return (float)(a < 0 ? a + 360 : a);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}

		/// <summary>
		/// Inverse, Normalize and LookRotation are internal here but public in Unity.
		/// </summary>
		internal static Quaternion Inverse (Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			return new Quaternion (-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		internal static Quaternion Normalize (Quaternion q)
		{
			float n = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return n < 1e-6f ? identity : new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}

		/// <summary>
		/// The rotation whose forward is the direction given, with y up.
		/// </summary>
		internal static Quaternion LookRotation (Vector3 forward)
		{
			if (forward.sqrMagnitude < 1e-12f)
				return identity;
			Vector3 f = forward / forward.magnitude;
			Vector3 r = Vector3.Cross (Vector3.up, f);
			if (r.sqrMagnitude < 1e-12f)
				r = new Vector3 (1, 0, 0);
			r = r / r.magnitude;
			Vector3 u = Vector3.Cross (f, r);
			double trace = r.x + u.y + f.z;
			if (trace > 0) {
				double s = Math.Sqrt (trace + 1) * 2;
				return new Quaternion ((float)((u.z - f.y) / s), (float)((f.x - r.z) / s), (float)((r.y - u.x) / s), (float)(s / 4));
			}
			if (r.x > u.y && r.x > f.z) {
				double s = Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion ((float)(s / 4), (float)((u.x + r.y) / s), (float)((f.x + r.z) / s), (float)((u.z - f.y) / s));
			}
			if (u.y > f.z) {
				double s = Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((float)((u.x + r.y) / s), (float)(s / 4), (float)((f.y + u.z) / s), (float)((f.x - r.z) / s));
			}
			double k = Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((float)((f.x + r.z) / k), (float)((f.y + u.z) / k), (float)(k / 4), (float)((r.y - u.x) / k));
		}
	}

	public static class Mathf
	{
		public static float Abs (float f)
		{
			return Math.Abs (f);
		}

		/// <summary>
		/// t is held to 0..1.
		/// </summary>
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Max (0, Math.Min (1, t));
		}

		public static float LerpAngle (float a, float b, float t)
		{
			float delta = (b - a) % 360;
			if (delta < 0)
				delta += 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Max (0, Math.Min (1, t));
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		/// <summary>
		/// Seeds the generator, for a host that wants the same run twice.
		/// </summary>
		public static int seed { set { generator = new System.Random (value); } }

		/// <summary>
		/// max is left out.
		/// </summary>
		public static int Range (int min, int max)
		{
			return max <= min ? min : generator.Next (min, max);
		}

		/// <summary>
		/// Both ends are in.
		/// </summary>
		public static float Range (float min, float max)
		{
			return min + (max - min) * (float)(generator.Next (0, 1 << 24) / (double)((1 << 24) - 1));
		}
	}
}
