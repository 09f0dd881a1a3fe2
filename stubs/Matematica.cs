// Stand-in for Unity's math types (UnityEngine: Vector2, Vector3, Quaternion, Color, Mathf), with the
// members the game calls.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static readonly Vector2 zero = new Vector2(0, 0);
        public static readonly Vector2 up = new Vector2(0, 1);
        public static readonly Vector2 right = new Vector2(1, 0);

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static readonly Vector3 zero = new Vector3(0, 0, 0);
        public static readonly Vector3 one = new Vector3(1, 1, 1);
        public static readonly Vector3 left = new Vector3(-1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Mathf.Clamp01(t);
        }
    }

    public struct Quaternion
    {
        // Kept as Euler angles: nothing here turns anything.
        public float x;
        public float y;
        public float z;

        public static readonly Quaternion identity = new Quaternion();

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { x = x, y = y, z = z };
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static readonly Color red = new Color(1, 0, 0);
        public static readonly Color white = new Color(1, 1, 1);
        public static readonly Color magenta = new Color(1, 0, 1);
    }

    public static class Mathf
    {
        public static bool Approximately(float a, float b)
        {
            // Unity scales this tolerance with the larger magnitude (at least 8 × Epsilon), so for
            // values near 1000 it allows about 0.001; this stub allows only 1E-06 at any size.
            return Math.Abs(b - a) < 1E-06f;
        }

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static float Clamp01(float value)
        {
            return Math.Clamp(value, 0, 1);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }
}
