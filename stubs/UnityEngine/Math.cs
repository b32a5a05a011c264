// Stand-in for Unity's math types: Vector3, Quaternion (Euler angles in Unity's Z, X, Y order),
// Mathf and Random.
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

		/// <summary>
		/// This is internal here, while Unity's Vector3.magnitude is public.
		/// </summary>
		internal float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}

	public struct Quaternion
	{
		readonly float x, y, z, w;

		Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>Rotates z degrees around z, then x around x, then y around y.</summary>
		public static Quaternion Euler(Vector3 euler)
		{
			double h = Math.PI / 360;
			var qx = new Quaternion((float)Math.Sin(euler.x * h), 0, 0, (float)Math.Cos(euler.x * h));
			var qy = new Quaternion(0, (float)Math.Sin(euler.y * h), 0, (float)Math.Cos(euler.y * h));
			var qz = new Quaternion(0, 0, (float)Math.Sin(euler.z * h), (float)Math.Cos(euler.z * h));
			return qy * qx * qz;
		}

		/// <summary>Each angle in 0..360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				double ex = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
				double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			return (float)(d < 0 ? d + 360 : d);
		}

		internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		/// <summary>Faces along direction with no roll.</summary>
		internal static Quaternion LookRotation(Vector3 direction) => Euler(new Vector3(
			-Degrees(Math.Asin(direction.y / direction.magnitude)), Degrees(Math.Atan2(direction.x, direction.z)), 0));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) => max > min ? generator.Next(min, max) : min;
	}
}
