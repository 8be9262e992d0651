// Stands in for the Unity engine: vectors, sprites, texts, keys, time, random numbers and the log.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Nothing to comment here.
    /// </summary>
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

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public float magnitude
        {
            get { return (float)System.Math.Sqrt(x * x + y * y); }
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2 { x = v.x, y = v.y };
        }
    }

    /// <summary>
    /// A blank placeholder: the game has no art.
    /// </summary>
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public enum KeyCode
    {
        Space, Return, Escape, UpArrow, DownArrow,
        Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, KeypadPlus
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> before = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !before.Contains(key);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        /// <summary>
        /// Never returns b in this stub, since NextDouble stays below 1, unlike Unity, whose float
        /// Range can return its maximum.
        /// </summary>
        public static float Range(float a, float b)
        {
            return a + (float)generator.NextDouble() * (b - a);
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error in this stub, where Unity sends the message to its console.
        /// </summary>
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
