// Stand-in for the Unity engine: objects, components and behaviours, with only the members src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// No == operator is defined, so a destroyed object still compares unequal to null; only the
    /// bool conversion shows destruction, unlike Unity's overloaded ==.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool alive => !destroyed;

        // False once destroyed, as in Unity.
        public static implicit operator bool(Object o) => o is not null && o.alive;

        public static void Destroy(Object obj) => Engine.pending.Add(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeSelf && g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal override bool alive => !destroyed && gameObject.alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, where Unity writes to its own console and log.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Input
    {
        internal static bool down, up;

        // Set by the host, as the mouse would.
        public static Vector3 mousePosition { get; set; }

        /// <summary>
        /// Only button 0 is ever reported here; Unity reports the other buttons too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;

        public static bool GetMouseButtonUp(int button) => button == 0 && up;
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        // The world is laid out in screen units, so the mapping is plain.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}
