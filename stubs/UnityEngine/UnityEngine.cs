// A plain stand-in for the Unity engine (4.6-era API), not Unity itself: only the members that the game's
// scripts call, a frame loop, and the class Engine, through which the host plays the part of Unity's
// editor and player (scenes, prefabs, key presses, frames). Nothing is drawn and no sound is played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly Dictionary<string, Func<GameObject>> Prefabs = new Dictionary<string, Func<GameObject>>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static bool Quitting;
        internal static readonly List<Coroutine> Waiting = new List<Coroutine>();
        internal static readonly List<GameObject> Doomed = new List<GameObject>();
        internal static HashSet<KeyCode> Pressed = new HashSet<KeyCode>(), Down = new HashSet<KeyCode>();
        internal static string Level;
        internal static float Now;

        public static bool Busy { get { return Waiting.Count > 0; } }

        public static void Press(KeyCode key) { Pressed.Add(key); }

        public static void Frame()
        {
            Down = Pressed;
            Pressed = new HashSet<KeyCode>();
            Now += Time.deltaTime;
            List<MonoBehaviour> behaviours = Objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                // A Start written as a coroutine only creates its iterator here and never runs,
                // unlike Unity, which starts it.
                behaviour.Call("Start");
            }
            behaviours.ForEach(b => b.Call("Update"));
            foreach (Coroutine routine in Waiting.Where(c => c.wakeAt <= Now).ToList())
            {
                Waiting.Remove(routine);
                routine.Step();
            }
            Doomed.ForEach(Remove);
            Doomed.Clear();
            if (Level != null)
            {
                Objects.ToList().ForEach(Remove);
                Scenes[Level]();
                Level = null;
            }
            Waiting.RemoveAll(c => c.owner.gameObject.destroyed);
        }

        static void Remove(GameObject obj)
        {
            obj.destroyed = true;
            obj.transform.SetParent(null);
            foreach (Transform child in obj.transform) Remove(child.gameObject);
            Objects.Remove(obj);
        }
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only GameObjects can be destroyed here; a component throws on the cast, whereas Unity
        /// removes just that component.
        /// </summary>
        public static void Destroy(Object obj) { Engine.Doomed.Add((GameObject)obj); }

        /// <summary>
        /// Works only on a registered prefab returned by Resources.Load, by calling its builder;
        /// Unity clones any object.
        /// </summary>
        public static Object Instantiate(Object original) { return ((GameObject)original).build(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly Func<GameObject> build;
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        internal GameObject(string name, Func<GameObject> build)
        {
            this.name = name;
            this.build = build;
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value) { active = value; }

        public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal bool started;

        internal object Call(string method)
        {
            string key = GetType().FullName + "." + method;
            MethodInfo info;
            if (!methods.TryGetValue(key, out info)) methods[key] = info = GetType().GetMethod(method, Any);
            return info == null ? null : info.Invoke(this, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Call(methodName)); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { routine = routine, owner = this };
            coroutine.Step();
            return coroutine;
        }

        public static void print(object message) { Console.Error.WriteLine(message); }
    }

    public sealed class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal Coroutine caller;
        internal bool done;
        internal float wakeAt;

        internal void Step()
        {
            if (owner.gameObject.destroyed) return;
            if (!routine.MoveNext())
            {
                done = true;
                if (caller != null) caller.Step();
                return;
            }
            Coroutine child = routine.Current as Coroutine;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            if (child != null && child.done) Step();
            else if (child != null) child.caller = this;
            else
            {
                wakeAt = Engine.Now + (wait == null ? 0f : wait.seconds);
                Engine.Waiting.Add(this);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        /// <summary>
        /// Position and scale are stored per object and don't follow the parent, unlike Unity,
        /// where moving a parent moves its children.
        /// </summary>
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public int GetSiblingIndex() { return parent.children.IndexOf(this); }

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            parent = newParent;
            if (newParent != null) newParent.children.Add(this);
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

        public Vector3(float x, float y) : this(x, y, 0f) { }

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta) return target;
            float t = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * t, current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
        }

        public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class Canvas : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying never turns false again, unlike Unity, where it does when playback ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public enum KeyCode { Return = 13, Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.Down.Contains(key); }
    }

    public static class Time
    {
        /// <summary>
        /// A fixed 0.02 seconds per frame, unlike Unity, which measures each frame.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            Func<GameObject> build;
            if (Engine.Prefabs.TryGetValue(path, out build)) return new GameObject(path, build);
            // Any path that is not a registered prefab gives a Sprite named after its last
            // segment, never null, unlike Unity, which returns null for a missing asset.
            return new Sprite { name = path.Substring(path.LastIndexOf('/') + 1) };
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) { Engine.Level = name; }

        public static void Quit() { Engine.Quitting = true; }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) { int value; return values.TryGetValue(key, out value) ? value : 0; }

        public static void SetInt(string key, int value) { values[key] = value; }

        /// <summary>
        /// Writes nothing, so values last only while the process runs, unlike Unity, which keeps
        /// them on disk.
        /// </summary>
        public static void Save() { }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            Action listeners;

            public void AddListener(Action call) { listeners += call; }

            /// <summary>
            /// With no listener this throws, unlike Unity's event, which then does nothing.
            /// </summary>
            public void Invoke() { listeners(); }
        }
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
