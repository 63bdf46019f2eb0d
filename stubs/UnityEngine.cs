// Stand-in for the Unity engine (UnityEngine): the objects, components, time, prefs, resources and
// remote settings the scripts use, written from their calls. Engine, at the end, is the host's part
// that Unity plays itself: the live objects, the frames, pointer events and a fresh start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool alive { get { return true; } }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || !a.alive, bNull = (object)b == null || !b.alive;
            return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static void DontDestroyOnLoad(Object target)
        {
            Component component = target as Component;
            ((GameObject)(component != null ? component.gameObject : target)).kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            // The first match is taken in creation order, an order Unity does not promise.
            return Engine.objects.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<T>()).FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal bool destroyed, kept;
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, while Unity gives a plain Transform
            // to objects made this way.
            transform = AddComponent<RectTransform>();
            Engine.objects.Add(this);
        }

        internal override bool alive { get { return !destroyed; } }

        public bool activeSelf { get { return active; } }

        /// <summary>
        /// Only the flag changes here: no OnEnable or OnDisable is called and there is no parent
        /// hierarchy, unlike Unity.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        /// <summary>
        /// Runs the component's constructor and, as the serializer does, gives each empty public or
        /// [SerializeField] field of a [Serializable] class a new instance, then calls Awake.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                Type type = field.FieldType;
                if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && type.IsClass && type.IsDefined(typeof(SerializableAttribute), false)
                    && type.GetConstructor(Type.EmptyTypes) != null && field.GetValue(component) == null)
                {
                    field.SetValue(component, Activator.CreateInstance(type));
                }
            }
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
                behaviour.Call("Awake");
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        internal override bool alive { get { return gameObject.alive; } }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here; setting it calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        class Timer
        {
            public float at;
            public string invoke;
            public IEnumerator routine;
        }

        internal bool started;
        readonly List<Timer> timers = new List<Timer>();

        public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Call(methodName)); }

        public void StartCoroutine(IEnumerator routine) { Resume(new Timer { routine = routine }); }

        public void Invoke(string methodName, float time) { timers.Add(new Timer { at = Time.time + time, invoke = methodName }); }

        public void CancelInvoke(string methodName) { timers.RemoveAll(t => t.invoke == methodName); }

        // Runs a coroutine to its next yield, and wakes it when its WaitForSeconds has passed.
        void Resume(Timer timer)
        {
            timers.Remove(timer);
            if (timer.routine.MoveNext())
            {
                WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
                // A yield other than WaitForSeconds waits 0s, so a coroutine started in Start or
                // Update resumes in that same frame's timer pass, while Unity waits for the next
                // frame.
                timer.at = Time.time + (wait != null ? wait.seconds : 0f);
                timers.Add(timer);
            }
        }

        internal object Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
            return method == null ? null : method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal void RunTimers()
        {
            foreach (Timer timer in timers.Where(t => t.at <= Time.time).ToList())
            {
                if (!timers.Contains(timer))
                    continue;
                if (timer.routine != null)
                {
                    Resume(timer);
                }
                else
                {
                    timers.Remove(timer);
                    Call(timer.invoke);
                }
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// A plain field defaulting to 0, while Unity computes aspect from the screen or target.
        /// </summary>
        public float aspect;
        public bool orthographic;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        /// <summary>
        /// No clip plays and isPlaying stays true from then on, while Unity clears it when playback
        /// ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class Animator : Behaviour
    {
    }

    public class EllipsoidParticleEmitter : Component
    {
        public bool emit;
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class SerializeField : Attribute
    {
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1f, fixedDeltaTime = 0.02f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>
        /// Read from the entry assembly's version, not from player settings as in Unity.
        /// </summary>
        public static string version { get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); } }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value) { prefs[key] = value; }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value) { prefs[key] = value; }

        public static void DeleteAll() { prefs.Clear(); }
    }

    /// <summary>
    /// Loads an asset for a file under the program's Resources folder whose path without its
    /// extension is the one asked for; the same instance every time, null where there is none.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            if (!assets.TryGetValue(path, out asset))
            {
                string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
                if (Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length > 0)
                {
                    asset = (Object)Activator.CreateInstance(typeof(T));
                    asset.name = Path.GetFileName(path);
                }
                assets[path] = asset;
            }
            return asset as T;
        }
    }

    /// <summary>
    /// The server's part is played by Set, which gives a key the value the next fetch brings.
    /// </summary>
    public static class RemoteSettings
    {
        public delegate void UpdatedEventHandler();

        public static event UpdatedEventHandler Updated;

        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void Set(string key, string value) { values[key] = value; }

        public static void ForceUpdate()
        {
            if (Updated != null)
                Updated();
        }

        internal static void Reset()
        {
            values.Clear();
            Updated = null;
        }
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// One frame of the given length: Start once on each new enabled MonoBehaviour of an
        /// active object, then Update on each, then the invokes and coroutines that are due.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = objects.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in live)
            {
                if (behaviour.alive && !behaviour.started)
                {
                    behaviour.started = true;
                    // The return value is dropped, so a Start written as an IEnumerator does not
                    // run as a coroutine, unlike Unity.
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in live.Where(b => b.alive))
                behaviour.Call("Update");
            foreach (MonoBehaviour behaviour in live.Where(b => b.alive))
                behaviour.RunTimers();
        }

        /// <summary>
        /// Sends a pointer event to each handler of type T on the target.
        /// </summary>
        public static void Send<T>(GameObject target, Action<T, PointerEventData> call)
        {
            PointerEventData data = new PointerEventData();
            foreach (T handler in target.GetComponents<T>())
                call(handler, data);
        }

        /// <summary>
        /// A tap: pointer down, up and click.
        /// </summary>
        public static void Tap(GameObject target)
        {
            Send<IPointerDownHandler>(target, (h, e) => h.OnPointerDown(e));
            Send<IPointerUpHandler>(target, (h, e) => h.OnPointerUp(e));
            Send<IPointerClickHandler>(target, (h, e) => h.OnPointerClick(e));
        }

        internal static void Unload(bool all)
        {
            foreach (GameObject gameObject in objects.Where(g => all || !g.kept).ToList())
            {
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
        }

        /// <summary>
        /// As at a new start of the program: no objects, real-time speed and no remote settings.
        /// </summary>
        public static void Reset()
        {
            Unload(true);
            Time.time = 0f;
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;
            RemoteSettings.Reset();
        }
    }
}
