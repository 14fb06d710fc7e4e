// Stand-in for the Unity engine, not the engine itself: its vector, rotation and random number
// math, with Unity's meaning (left-handed, y up, angles in degrees).
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(Dot(d, d));
		}

		public static Vector3 Reflect(Vector3 inDirection, Vector3 inNormal)
		{
			return inDirection - inNormal * (2 * Dot(inNormal, inDirection));
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		const float Rad = (float)(Math.PI / 180);

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		/// <summary>
		/// Turns about z, then x, then y, as Unity does.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion qx = new Quaternion((float)Math.Sin(x * Rad / 2), 0, 0, (float)Math.Cos(x * Rad / 2));
			Quaternion qy = new Quaternion(0, (float)Math.Sin(y * Rad / 2), 0, (float)Math.Cos(y * Rad / 2));
			Quaternion qz = new Quaternion(0, 0, (float)Math.Sin(z * Rad / 2), (float)Math.Cos(z * Rad / 2));
			return qy * qx * qz;
		}

		/// <summary>
		/// Degrees from 0 to 360, the inverse of Euler.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				double sinX = Math.Max(-1, Math.Min(1, 2 * (w * x - y * z)));
				double ex = Math.Asin(sinX);
				double ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			float degrees = (float)(radians / Rad) % 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}

		/// <summary>
		/// Faces forward with y up; a zero vector gives no turn.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			float flat = (float)Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
			if (flat == 0 && forward.y == 0)
				return identity;
			return Euler((float)(-Math.Atan2(forward.y, flat) / Rad), (float)(Math.Atan2(forward.x, forward.z) / Rad), 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Max(0, Math.Min(1, t));
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			float sign = 1;
			if (dot < 0)
			{
				dot = -dot;
				sign = -1;
			}
			double wa = 1 - t, wb = t;
			if (dot < 0.9995)
			{
				double angle = Math.Acos(dot);
				wa = Math.Sin((1 - t) * angle) / Math.Sin(angle);
				wb = Math.Sin(t * angle) / Math.Sin(angle);
			}
			wb *= sign;
			Quaternion q = new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
			float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}
	}

	public static class Random
	{
		/// <summary>
		/// Built with no seed, so rolls differ from run to run and no call here can repeat them.
		/// Unity's Random.Range draws from Unity's own generator instead, which Random.InitState
		/// can seed; this stub has no such method.
		/// </summary>
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// From min to max, max left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
}
