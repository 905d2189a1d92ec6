// Stand-in of the game engine (its 4.x API), which is not rebuilt here: the value types and maths
// that the scripts use.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		/// <summary>
		/// Degrees about z, then x, then y.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			return Eje (0, 1, 0, y) * Eje (1, 0, 0, x) * Eje (0, 0, 1, z);
		}

		static Quaternion Eje (float x, float y, float z, float grados) {
			double mitad = grados * Math.PI / 360;
			float s = (float)Math.Sin (mitad);
			return new Quaternion (x * s, y * s, z * s, (float)Math.Cos (mitad));
		}

		/// <summary>
		/// Forward along the given direction, with no roll.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward) {
			double grados = 180 / Math.PI;
			// A zero vector gives Atan2(0, 0) = 0 on both angles, so identity with nothing logged;
			// Unity also returns identity but logs that the viewing vector is zero.
			return Euler ((float)(-Math.Atan2 (forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z)) * grados),
			              (float)(Math.Atan2 (forward.x, forward.z) * grados), 0);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			                       a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			                       a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			                       a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			// v + 2w (u x v) + 2 u x (u x v), u being the vector part.
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cruz (u, v) * 2;
			return v + t * q.w + Cruz (u, t);
		}

		static Vector3 Cruz (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color green { get { return new Color (0, 1, 0, 1); } }
		public static Color blue { get { return new Color (0, 0, 1, 1); } }
		public static Color black { get { return new Color (0, 0, 0, 1); } }

		public static Color operator * (Color c, float d) {
			return new Color (c.r * d, c.g * d, c.b * d, c.a * d);
		}

		public static Color operator + (Color a, Color b) {
			return new Color (a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf {
		public static float Pow (float f, float p) {
			return (float)Math.Pow (f, p);
		}
	}

	public static class Random {
		static System.Random generador = new System.Random ();

		/// <summary>
		/// From min to max, max excluded.
		/// </summary>
		public static int Range (int min, int max) {
			// When min is above max, System.Random.Next throws ArgumentOutOfRangeException, while
			// Unity's Random.Range still returns a value; equal bounds give min in both.
			return generador.Next (min, max);
		}
	}
}
