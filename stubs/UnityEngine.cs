// Stand-in for the Unity engine (namespace UnityEngine): only the calls that the game scripts, the
// example and the tests make. It keeps the engine's life cycle and frame loop, and draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// This is only a null check; Unity's conversion also gives false for an object that has
        /// been destroyed.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayLoop.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            // Only this object's own behaviours get Awake, OnEnable or OnDisable. Unlike Unity,
            // this stub does not notify children under the transform, and they have no separate
            // active-in-hierarchy state.
            foreach (MonoBehaviour b in Behaviours().ToList())
            {
                if (value)
                    b.Wake();
                else if (b.enabled)
                    b.Send("OnDisable");
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                // As the serializer does, a null public list or array field gets an empty one.
                foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type t = f.FieldType;
                    if (f.GetValue(c) != null)
                        continue;
                    if (t.IsArray)
                        f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                        f.SetValue(c, Activator.CreateInstance(t));
                }
                if (activeSelf)
                    b.Wake();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal IEnumerable<MonoBehaviour> Behaviours()
        {
            return components.OfType<MonoBehaviour>();
        }

        /// <summary>
        /// This stub includes inactive children and their components, unlike Unity's parameterless
        /// call, which skips inactive objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        /// <summary>
        /// This is a plain field, so a child's position does not follow its parent, unlike Unity's
        /// world position.
        /// </summary>
        public Vector3 position;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled calls neither OnEnable nor OnDisable in this stub, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awoken;
        internal bool started;
        // Pending Invoke / InvokeRepeating calls; a negative repeat runs once.
        readonly List<(string method, float at, float repeat)> invokes = new List<(string, float, float)>();

        public void Invoke(string methodName, float time)
        {
            invokes.Add((methodName, Time.time + time, -1f));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add((methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke(string methodName)
        {
            invokes.RemoveAll(i => i.method == methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled && gameObject.activeSelf)
                Send("OnEnable");
        }

        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);
        }

        internal void RunDueInvokes()
        {
            int i;
            // A small margin keeps float sums of delays from slipping a frame.
            while ((i = invokes.FindIndex(v => v.at <= Time.time + 0.001f)) >= 0)
            {
                var due = invokes[i];
                invokes.RemoveAt(i);
                if (due.repeat >= 0f)
                    invokes.Add((due.method, due.at + due.repeat, due.repeat));
                Send(due.method);
            }
        }
    }

    /// <summary>
    /// The engine's frame loop, which the example and the tests drive.
    /// </summary>
    public static class PlayLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static int frame;

        /// <summary>
        /// Runs the given seconds at 60 frames a second: Start once and Update for each active,
        /// enabled behaviour, then every due Invoke.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds * 60f); n > 0; n--)
            {
                Time.time = ++frame / 60f;
                var live = objects.Where(o => o.activeSelf).SelectMany(o => o.Behaviours()).Where(b => b.enabled).ToList();
                foreach (MonoBehaviour b in live.Where(b => !b.started))
                {
                    b.started = true;
                    b.Send("Start");
                }
                foreach (MonoBehaviour b in live)
                    b.Send("Update");
                foreach (MonoBehaviour b in objects.ToList().SelectMany(o => o.Behaviours()))
                    b.RunDueInvokes();
            }
        }

        /// <summary>
        /// Empties the scene, as loading a new one does, with the clock and the saved prefs.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            frame = 0;
            Time.time = 0f;
            PlayerPrefs.values.Clear();
        }
    }

    public class Collider : Behaviour
    {
    }

    public class Renderer : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class TextMesh : Component
    {
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// This writes to the console, where the tests capture it, instead of Unity's log.
        /// </summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are lost between runs, unlike Unity, which saves them to
        /// persistent storage.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : "";
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : 0;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
