// A plain stand-in for the Unity engine, not the engine: the value types and static services that
// src/ calls. Screen and Input are set by the host; time moves in Engine's fixed frames.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Defines no == operator, unlike Unity, whose == counts vectors within a small tolerance as
	/// equal; the inherited Equals compares the fields exactly.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		/// <summary>
		/// Only a t at or above 1 is clamped here, so a negative t extrapolates past a, unlike
		/// Unity's Lerp, which clamps t to the range 0 to 1.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => t >= 1 ? b : new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

		public override string ToString() => "(" + Debug.Number(x) + ", " + Debug.Number(y) + ", " + Debug.Number(z) + ")";
	}

	// Keeps the Euler angles it was made from.
	public struct Quaternion {
		Vector3 euler;

		public Vector3 eulerAngles => new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z));

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };

		static float Wrap(float angle) => (angle % 360 + 360) % 360;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator ==(Rect a, Rect b) => a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;

		public static bool operator !=(Rect a, Rect b) => !(a == b);

		public override bool Equals(object other) => other is Rect r && this == r;

		public override int GetHashCode() => HashCode.Combine(x, y, width, height);
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Time {
		public static float time => (float)Engine.now;
		public static float deltaTime => Engine.step;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static void InitState(int seed) => random = new System.Random(seed);

		// max is excluded.
		public static int Range(int min, int max) => random.Next(min, max);
	}

	// Kept in memory only.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);

		internal static string Number(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {
		}
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type requiredComponent) {
		}
	}

	public class ExecuteInEditMode : Attribute {
	}

	public class SerializeField : Attribute {
	}
}
