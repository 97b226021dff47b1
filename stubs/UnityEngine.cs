// A plain stand-in for the Unity engine: what the scripts call, and a player loop run a frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public record struct Vector2(float x, float y)
    {
        public static Vector2 one => new(1, 1);
        public static Vector2 up => new(0, 1);
        /// <summary>
        /// A zero vector gives NaN components here, unlike Unity, which returns the zero vector.
        /// </summary>
        public Vector2 normalized => this * (1 / MathF.Sqrt(x * x + y * y));
        public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
        public static Vector2 operator *(float f, Vector2 v) => v * f;
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    }

    public class Object
    {
        public string name;
        internal static List<GameObject> scene = new();
        public static T Instantiate<T>(T original) where T : Component
        {
            var copy = (GameObject)original.gameObject.MemberwiseClone();
            copy.components = copy.components.Select(c => (Component)c.MemberwiseClone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            scene.Add(copy);
            return (T)copy.components[original.gameObject.components.IndexOf(original)];
        }
        public static T[] FindObjectsOfType<T>() => scene.SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string tag;
        public Vector2 position;
        public Vector2 localScale = Vector2.one;
        internal List<Component> components = new();
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public void Translate(Vector2 v) => position = new(position.x + v.x, position.y + v.y);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        /// <summary>
        /// Gives the GameObject itself, unlike Unity, where transform is a separate Transform
        /// component.
        /// </summary>
        public GameObject transform => gameObject;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Collider2D : Component
    {
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("*hit*");
    }

    public class Camera
    {
        public static Camera main = new();
        public Vector2 ScreenToWorldPoint(Vector2 point) => new Vector2(point.x - Screen.width / 2f, point.y - Screen.height / 2f) * (10f / Screen.height);
    }

    public static class Screen
    {
        public const int width = 800, height = 600;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 seconds per frame, unlike Unity, where it is measured each frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static float GetAxisRaw(string axis) => axes.GetValueOrDefault(axis);
    }

    public static class PlayerLoop
    {
        static HashSet<(Collider2D, Collider2D)> touching = new();
        public static void Frame()
        {
            var behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (var b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours)
            {
                Send(b, "Update");
            }
            var colliders = Object.FindObjectsOfType<Collider2D>();
            foreach (var a in colliders)
            {
                foreach (var o in colliders)
                {
                    Vector2 p = a.transform.position, q = o.transform.position, s = a.transform.localScale, t = o.transform.localScale;
                    // Any two overlapping boxes sized by localScale raise OnTriggerEnter2D here,
                    // with none of the Rigidbody2D or isTrigger checks Unity requires.
                    if (a == o || MathF.Abs(p.x - q.x) * 2 >= s.x + t.x || MathF.Abs(p.y - q.y) * 2 >= s.y + t.y)
                    {
                        touching.Remove((a, o));
                    }
                    else if (touching.Add((a, o)))
                    {
                        foreach (var b in a.gameObject.components.OfType<MonoBehaviour>())
                        {
                            Send(b, "OnTriggerEnter2D", o);
                        }
                    }
                }
            }
        }
        static void Send(MonoBehaviour b, string method, params object[] args) => b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, args);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();
        public static void LoadScene(string name)
        {
            Object.scene.Clear();
            // An unknown name throws here; Unity logs an error instead.
            scenes[name]();
        }
    }
}
