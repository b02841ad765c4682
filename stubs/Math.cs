// Stand-in for the Unity engine's value types and math (Vector2, Vector3, Quaternion, Color,
// Mathf, Random). Not Unity: only the members that the game's scripts call.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		/// <summary>
		/// Prints each number with up to two decimals and no trailing zeros, as (1, 0.5), where
		/// Unity prints a fixed count of decimals.
		/// </summary>
		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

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

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
			new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1 };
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

		public static Color white => new Color(1, 1, 1, 1);
		public static Color grey => new Color(0.5f, 0.5f, 0.5f, 1);
		public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1);
		public static int RoundToInt(float f) => (int)System.Math.Round(f);
		public static float Abs(float f) => System.Math.Abs(f);
		public static int Max(int a, int b) => System.Math.Max(a, b);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
