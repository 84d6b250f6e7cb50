// Stand-in for the Unity engine's value types and maths helpers, with the operators the scripts use.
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

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString() => $"({x:0.##}, {y:0.##})";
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

		public static Color operator +(Color p, Color q) => new Color(p.r + q.r, p.g + q.g, p.b + q.b, p.a + q.a);
		public static Color operator -(Color p, Color q) => new Color(p.r - q.r, p.g - q.g, p.b - q.b, p.a - q.a);
		public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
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

		public override string ToString() => $"(x:{x:0.##}, y:{y:0.##}, width:{width:0.##}, height:{height:0.##})";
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

		public static Quaternion operator *(Quaternion p, Quaternion q) => new Quaternion(
			p.w * q.x + p.x * q.w + p.y * q.z - p.z * q.y,
			p.w * q.y + p.y * q.w + p.z * q.x - p.x * q.z,
			p.w * q.z + p.z * q.w + p.x * q.y - p.y * q.x,
			p.w * q.w - p.x * q.x - p.y * q.y - p.z * q.z);

		// Degrees, applied z, then x, then y, as in Unity.
		public static Quaternion Euler(Vector3 e)
		{
			Quaternion Axis(float degrees, float ax, float ay, float az)
			{
				float s = (float)Math.Sin(degrees * Math.PI / 360.0);
				return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Math.PI / 360.0));
			}
			return Axis(e.y, 0f, 1f, 0f) * Axis(e.x, 1f, 0f, 0f) * Axis(e.z, 0f, 0f, 1f);
		}

		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})";
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Mathf
	{
		public static float Round(float f) => (float)Math.Round(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// The max is exclusive.
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
