// Stand-in for Unity's Vector2, Vector3, Quaternion and Random, with Unity's conversions.
// A Quaternion keeps its Euler angles (0-360), which is all the scripts read back.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
    }

    public struct Quaternion
    {
        Vector3 euler;

        /// <summary>
        /// Here default(Quaternion) is the identity, since it holds zero angles. In Unity the
        /// default is the all-zero quaternion, and identity is (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity => default;
        public Vector3 eulerAngles => euler;

        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { euler = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0 ? angle + 360f : angle;
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The integer overload leaves out the upper bound.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }
}
