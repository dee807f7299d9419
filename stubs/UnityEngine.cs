// A stand-in for the Unity engine, with only the members this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object { public string name; }
    public class SerializeFieldAttribute : Attribute { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color Lerp(Color a, Color b, float t) =>
            new Color(a.r * (1 - t) + b.r * t, a.g * (1 - t) + b.g * t, a.b * (1 - t) + b.b * t, a.a * (1 - t) + b.a * t);
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public GameObject(string name) { this.name = name; }
        public void SetActive(bool value) { activeSelf = value; }
        public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
    }

    public class Component : Object
    {
        public GameObject gameObject;
        /// <summary>
        /// Only this component's method is called, and a missing method throws. Unity calls the
        /// method on every script of the object and logs an error instead.
        /// </summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }

    public class MonoBehaviour : Component { }
    public class RectTransform : Component { public Vector3 localScale { get; set; } }
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public void Play() => Console.WriteLine("play " + clip.name);
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("play " + clip.name);
        public void Stop() => Console.WriteLine(("stop " + clip?.name).Trim());
    }

    public static class Resources
    {
        /// <summary>
        /// This always returns a new object named after the path, where Unity returns null for a
        /// missing asset.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new() => new T { name = path };
    }

    /// <summary>
    /// Here deltaTime is a settable field, while in Unity it is read-only.
    /// </summary>
    public static class Time { public static float deltaTime; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Application { public static void OpenURL(string url) => Console.WriteLine("open " + url); }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) { values[key] = value; }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public Color color { get; set; } }
    public class Toggle : MonoBehaviour { public bool isOn; }
}
