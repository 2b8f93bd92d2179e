// A stand-in for the game engine, written for this project: the vector, rotation and angle math the scripts use.
using System;

namespace UnityEngine {
	/// <summary>
	/// A point or direction in the world.
	/// </summary>
	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		public static Vector3 operator -(Vector3 v) {
			return new Vector3(-v.x, -v.y, -v.z);
		}

		public static float Distance(Vector3 a, Vector3 b) {
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
	}

	/// <summary>
	/// A rotation; one that is not of unit length stands for the rotation it has once normalised.
	/// </summary>
	public struct Quaternion {

		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>
		/// The rotation about Z, then X, then Y, in degrees from 0 up to 360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double s = 2.0 / (x * x + y * y + z * z + w * w);
				double m12 = s * (y * z - w * x);
				double ex, ey, ez = 0;
				if(Math.Abs(m12) < 0.999999) {
					ex = Math.Asin(-m12);
					ey = Math.Atan2(s * (x * z + w * y), 1 - s * (x * x + y * y));
					ez = Math.Atan2(s * (x * y + w * z), 1 - s * (x * x + z * z));
				} else {
					ex = Math.CopySign(Math.PI / 2, -m12);
					ey = Math.Atan2(-s * (x * z - w * y), 1 - s * (y * y + z * z));
				}
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		private static float Degrees(double radians) {
			return ((float)(radians * 180 / Math.PI) + 360f) % 360f;
		}

		internal static Quaternion FromEuler(Vector3 degrees) {
			double half = Math.PI / 360;
			double cx = Math.Cos(degrees.x * half), sx = Math.Sin(degrees.x * half);
			double cy = Math.Cos(degrees.y * half), sy = Math.Sin(degrees.y * half);
			double cz = Math.Cos(degrees.z * half), sz = Math.Sin(degrees.z * half);
			return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
		}

		/// <summary>
		/// World up turned by this rotation.
		/// </summary>
		internal Vector3 Up() {
			float s = 2 / (x * x + y * y + z * z + w * w);
			return new Vector3(s * (x * y - w * z), 1 - s * (x * x + z * z), s * (y * z + w * x));
		}
	}

	/// <summary>
	/// Angle helpers.
	/// </summary>
	public static class Mathf {

		/// <summary>
		/// Steps at most maxDelta degrees toward target, the shorter way round, landing on target
		/// when within maxDelta.
		/// </summary>
		public static float MoveTowardsAngle(float current, float target, float maxDelta) {
			float delta = ((target - current) % 360 + 540) % 360 - 180;
			return Math.Abs(delta) <= maxDelta ? target : current + Math.Sign(delta) * maxDelta;
		}
	}
}
