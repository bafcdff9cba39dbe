// Stands in for the game engine's math types: vectors, rotations, colours, Mathf and Random.
// The rotations are System.Numerics quaternions; angles are in degrees, +x right, +y up, +z forward.
using System;
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 one { get { return new Vector2(1, 1); } }

		public static Vector2 operator *(Vector2 v, float d) { return new Vector2(v.x * d, v.y * d); }

		public static float Distance(Vector2 a, Vector2 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		// Degrees between the two directions, 0..180; 0 when either is (near) zero.
		public static float Angle(Vector3 from, Vector3 to)
		{
			float m = from.magnitude * to.magnitude;
			if (m < 1e-10f)
				return 0;
			return (float)Math.Acos(Mathf.Clamp(Dot(from, to) / m, -1, 1)) * Mathf.Rad2Deg;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return a + (b - a) * t;
		}

		/// <summary>
		/// Internal here, so scripts can't call it, unlike Unity, where Vector3.Scale and
		/// Vector3.Cross are both public.
		/// </summary>
		internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal Num.Vector3 ToNumerics() { return new Num.Vector3(x, y, z); }
		internal static Vector3 From(Num.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		/// <summary>
		/// Internal in this stub, unlike Unity, where scripts can build a Quaternion from four
		/// components with its public constructor.
		/// </summary>
		internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Turns z degrees about z, then x about x, then y about y; a positive x lowers the nose.
		public static Quaternion Euler(float x, float y, float z)
		{
			return From(Num.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		}

		// The rotation whose forward is the given direction and whose up is as near world up as it can be.
		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			if (f.magnitude == 0)
				return identity;
			Vector3 r = Vector3.Cross(Vector3.up, f).normalized;
			if (r.magnitude == 0)
				r = new Vector3(1, 0, 0);
			Vector3 u = Vector3.Cross(f, r);
			var m = new Num.Matrix4x4(r.x, r.y, r.z, 0, u.x, u.y, u.z, 0, f.x, f.y, f.z, 0, 0, 0, 0, 1);
			return From(Num.Quaternion.Normalize(Num.Quaternion.CreateFromRotationMatrix(m)));
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			return From(Num.Quaternion.Lerp(a.ToNumerics(), b.ToNumerics(), Mathf.Clamp01(t)));
		}

		public static Quaternion Inverse(Quaternion q) { return From(Num.Quaternion.Inverse(q.ToNumerics())); }

		// a * b turns by b first, then by a.
		public static Quaternion operator *(Quaternion a, Quaternion b) { return From(a.ToNumerics() * b.ToNumerics()); }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			return Vector3.From(Num.Vector3.Transform(v.ToNumerics(), q.ToNumerics()));
		}

		// The x, y, z of Euler(x, y, z), each 0..360.
		public Vector3 eulerAngles
		{
			get
			{
				var q = Num.Quaternion.Normalize(ToNumerics());
				float m02 = 2 * (q.X * q.Z + q.W * q.Y), m22 = 1 - 2 * (q.X * q.X + q.Y * q.Y);
				float m10 = 2 * (q.X * q.Y + q.W * q.Z), m11 = 1 - 2 * (q.X * q.X + q.Z * q.Z);
				float m12 = 2 * (q.Y * q.Z - q.W * q.X);
				float m00 = 1 - 2 * (q.Y * q.Y + q.Z * q.Z), m20 = 2 * (q.X * q.Z - q.W * q.Y);
				float ex = (float)Math.Asin(Mathf.Clamp(-m12, -1, 1));
				float ey, ez;
				if (Math.Abs(m12) < 0.9999f) {
					ey = (float)Math.Atan2(m02, m22);
					ez = (float)Math.Atan2(m10, m11);
				} else {
					ey = (float)Math.Atan2(-m20, m00);
					ez = 0;
				}
				return new Vector3(Wrap(ex * Mathf.Rad2Deg), Wrap(ey * Mathf.Rad2Deg), Wrap(ez * Mathf.Rad2Deg));
			}
		}

		static float Wrap(float degrees)
		{
			degrees %= 360f;
			if (degrees < 0)
				degrees += 360f;
			return degrees >= 360f || degrees == 0 ? 0 : degrees;
		}

		internal Num.Quaternion ToNumerics() { return new Num.Quaternion(x, y, z, w); }
		internal static Quaternion From(Num.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }

		/// <summary>
		/// Here the components are compared exactly, so colors that differ only by rounding are
		/// unequal; in Unity, Color == counts two colors as equal when their difference is within a
		/// tiny tolerance.
		/// </summary>
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);
		public const float Infinity = float.PositiveInfinity;

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		/// <summary>
		/// Internal here, so scripts can't call it, unlike Unity, where Mathf.Clamp01 is public.
		/// </summary>
		internal static float Clamp01(float value) { return Clamp(value, 0, 1); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		// Like Lerp, but the short way round across 0/360.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = (b - a) % 360f;
			if (delta < 0)
				delta += 360f;
			if (delta > 180)
				delta -= 360;
			return a + delta * Clamp01(t);
		}
	}

	public static class Random
	{
		// Seeded, so a run plays the same way each time.
		static readonly System.Random rng = new System.Random(1);

		// max excluded.
		public static int Range(int min, int max) { return max > min ? rng.Next(min, max) : min; }

		// Both ends included.
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}
}
