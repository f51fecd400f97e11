// Stand-in for the Unity engine: vectors, colours, maths, time and logging.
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

        public static Vector2 zero => new Vector2(0, 0);
        public static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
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

        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
        internal float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Rotates a vector: v + 2w(q x v) + 2q x (q x v).
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Cross(u, v) * 2;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color blue => new Color(0, 0, 1, 1);

        public static Color Lerp(Color from, Color to, float t)
        {
            t = Mathf.Clamp01(t);
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }
    }

    public struct Bounds
    {
        public Vector3 size { get; set; }
    }

    public static class Mathf
    {
        // Goes from 0 up to length and back down, over and over.
        public static float PingPong(float t, float length)
        {
            float cycle = t - (float)Math.Floor(t / (length * 2)) * length * 2;
            return length - Math.Abs(cycle - length);
        }

        // Smooth gradient noise in about 0..1: the same point always gives the same value.
        public static float PerlinNoise(float x, float y)
        {
            int xi = (int)Math.Floor(x);
            int yi = (int)Math.Floor(y);
            float fx = x - xi;
            float fy = y - yi;
            float u = Fade(fx);
            float v = Fade(fy);
            float bottom = Mix(Slope(xi, yi, fx, fy), Slope(xi + 1, yi, fx - 1, fy), u);
            float top = Mix(Slope(xi, yi + 1, fx, fy - 1), Slope(xi + 1, yi + 1, fx - 1, fy - 1), u);
            return Clamp01((Mix(bottom, top, v) + 1) / 2);
        }

        internal static float Clamp01(float t) => t < 0 ? 0 : t > 1 ? 1 : t;
        static float Fade(float t) => t * t * t * (t * (t * 6 - 15) + 10);
        static float Mix(float a, float b, float t) => a + (b - a) * t;

        // One of four diagonal gradients, picked by a hash of the lattice point.
        static float Slope(int x, int y, float dx, float dy)
        {
            int h = unchecked(x * 374761393 + y * 668265263);
            h = unchecked((h ^ (h >> 13)) * 1274126177);
            h ^= h >> 16;
            return ((h & 1) == 0 ? dx : -dx) + ((h & 2) == 0 ? dy : -dy);
        }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with a fixed 0, so every run draws the same sequence, unlike Unity, which seeds
        /// its generator differently at each start.
        /// </summary>
        internal static System.Random generator = new System.Random(0);
        public static int Range(int min, int max) => min < max ? generator.Next(min, max) : min;
        public static float value => (float)generator.NextDouble();
    }

    public static class Time
    {
        static double clock;
        internal static double realTime;
        public static float time => (float)clock;
        public static float deltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float seconds)
        {
            deltaTime = seconds * timeScale;
            clock += deltaTime;
            realTime += seconds;
        }

        internal static void Reset()
        {
            clock = 0;
            realTime = 0;
            deltaTime = 0;
            timeScale = 1f;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output; Unity writes to its own console and log file instead.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped here, unlike Unity, which keeps it in a header field for the
        /// inspector.
        /// </summary>
        public HeaderAttribute(string header) { }
    }

    // Only a field type in the scripts.
    public sealed class Screen
    {
    }
}
