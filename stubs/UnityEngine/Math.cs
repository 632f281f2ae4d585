// Stand-in for the Unity engine: vectors and rotations, in Unity's axes (y up, z forward) and
// degrees, with the maths handed to System.Numerics.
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

		public static readonly Vector3 zero;

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion
	{
		internal const float radian = MathF.PI / 180;

		System.Numerics.Quaternion value;

		// default(Quaternion) turns nothing, as Unity's identity does.
		System.Numerics.Quaternion turn => value == default ? System.Numerics.Quaternion.Identity : value;

		// Turned about z, then x, then y, as Unity does.
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { value = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radian, x * radian, z * radian) };
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			System.Numerics.Vector3 turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.turn);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}

		// Degrees from 0 to 360, read back from where the axes point.
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 forward = this * new Vector3(0, 0, 1), right = this * new Vector3(1, 0, 0), up = this * new Vector3(0, 1, 0);
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-forward.y, -1, 1))), Degrees(MathF.Atan2(forward.x, forward.z)), Degrees(MathF.Atan2(right.y, up.y)));
			}
		}

		static float Degrees(float angle) => (angle / radian % 360 + 360) % 360;

		public override string ToString() => eulerAngles.ToString();
	}
}
