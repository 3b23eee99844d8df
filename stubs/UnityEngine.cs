// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): only the members that
// the game's scripts call. UnityHost is the engine's own part, which the example and the tests
// play: frame steps, the clock, mouse and keys. There is no renderer: GUI draws are only recorded,
// and a scene load is only logged, since no scene files are written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>The engine's loop, driven by the host one frame at a time.</summary>
    public static class UnityHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static float time;
        internal static int frameCount;
        public static bool mouseButton;
        public static Vector2 mousePosition;
        public static KeyCode? keyDown;
        public static readonly List<string> draws = new List<string>();

        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>One frame: Start and Update, then coroutines, then OnGUI; a key press lasts one frame.</summary>
        public static void Step(float deltaTime)
        {
            time += deltaTime;
            frameCount++;
            var behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                Call(behaviour, "Update");
            }
            foreach (var coroutine in coroutines.ToList())
            {
                coroutine.Step();
            }
            coroutines.RemoveAll(c => c.done);
            draws.Clear();
            // OnGUI runs once per step in this stub, while Unity calls it once per GUI event,
            // often several times a frame.
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy))
            {
                Call(behaviour, "OnGUI");
            }
            keyDown = null;
        }

        /// <summary>The game quits: every object and coroutine goes; PlayerPrefs stay.</summary>
        public static void Reset()
        {
            foreach (var gameObject in objects)
            {
                gameObject.destroyed = true;
                gameObject.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            coroutines.Clear();
            draws.Clear();
        }

        /// <summary>Runs a message method such as Awake or Update; as in Unity, an exception is logged and the game goes on.</summary>
        internal static void Call(Component component, string name)
        {
            for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                var method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(component, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.LogError(e.InnerException);
                    }
                    return;
                }
            }
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Inactive objects are searched too in this stub, unlike Unity, whose FindObjectOfType
        /// skips them by default.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return UnityHost.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            UnityHost.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool active { get => activeSelf; set => SetActive(value); }
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public IEnumerable<Component> Components => components;

        /// <summary>A component added to an inactive object wakes when the object is first activated.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            // Only Awake is sent here on activation; Unity also sends OnEnable, and OnDisable on
            // deactivation, which this stub never calls.
            if (value)
            {
                components.ToList().ForEach(c => c.Awaken());
            }
        }

        public T AddComponent<T>() where T : Component
        {
            var component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                component.Awaken();
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        bool awake;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Awaken()
        {
            if (!awake)
            {
                awake = true;
                UnityHost.Call(this, "Awake");
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            UnityHost.coroutines.Add(coroutine);
            return coroutine;
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
    }

    /// <summary>Runs to its first yield at once, then on the frames its yields wait for; a nested IEnumerator runs inside it.</summary>
    public sealed class Coroutine
    {
        readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        readonly int startFrame = UnityHost.frameCount;
        object wait;
        internal bool done;

        internal Coroutine(IEnumerator routine)
        {
            routines.Push(routine);
            Advance();
        }

        internal void Step()
        {
            bool ready = wait switch
            {
                WaitForSecondsRealtime seconds => UnityHost.time >= seconds.until,
                WWW www => www.isDone,
                Coroutine coroutine => coroutine.done,
                _ => true,
            };
            if (!done && ready && UnityHost.frameCount != startFrame)
            {
                Advance();
            }
        }

        void Advance()
        {
            try
            {
                while (routines.Count > 0)
                {
                    var routine = routines.Peek();
                    if (!routine.MoveNext())
                    {
                        routines.Pop();
                    }
                    else if (routine.Current is IEnumerator nested)
                    {
                        routines.Push(nested);
                    }
                    else
                    {
                        wait = routine.Current;
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            done = true;
        }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float until;

        public WaitForSecondsRealtime(float time)
        {
            // The wait ends on the host's stepped clock, which moves only as Step is given time,
            // not on real time as in Unity.
            until = UnityHost.time + time;
        }
    }

    /// <summary>Reads a file path, a file:// or an http(s):// URL on another thread.</summary>
    public class WWW
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task<byte[]> load;
        readonly string url;
        Texture2D loaded;

        public WWW(string url)
        {
            this.url = url;
            load = url.StartsWith("http://") || url.StartsWith("https://")
                ? http.GetByteArrayAsync(url)
                : Task.Run(() => File.ReadAllBytes(url.StartsWith("file://") ? new Uri(url).LocalPath : url));
        }

        public bool isDone => load.IsCompleted;

        /// <summary>The failure's message; null while loading or after a success.</summary>
        public string error => load.IsFaulted ? load.Exception.InnerException.Message : null;

        public Texture2D texture
        {
            get
            {
                if (loaded == null)
                {
                    if (load.IsFaulted)
                    {
                        Debug.LogError("WWW " + url + ": " + load.Exception.InnerException.Message);
                    }
                    loaded = new Texture2D { name = url, bytes = load.IsCompletedSuccessfully ? load.Result : new byte[0] };
                }
                return loaded;
            }
        }

        /// <summary>Nothing is held open here: the bytes were read whole.</summary>
        public void Dispose()
        {
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public byte[] bytes;
    }

    public class AudioClip : Object
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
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

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        public override string ToString() => $"({x}, {y}, {width}, {height})";
    }

    public enum ScaleMode
    {
        StretchToFill,
    }

    public enum KeyCode
    {
        Escape,
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            // scaleMode, alphaBlend and imageAspect are ignored; only the texture's name and the
            // rect are recorded.
            UnityHost.draws.Add("texture " + image.name + " at " + position);
        }
    }

    public class Event
    {
        public static Event current = new Event();
        public Vector2 mousePosition => UnityHost.mousePosition;
    }

    public static class Input
    {
        /// <summary>
        /// Any button but 0 reads false in this stub, while Unity reports the other mouse buttons
        /// too.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && UnityHost.mouseButton;
        public static bool GetKeyDown(KeyCode key) => UnityHost.keyDown == key;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed sizes that the host may overwrite; in Unity these are read-only properties giving
        /// the current screen size.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class Application
    {
        /// <summary>A device would open the URL; here it is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Gives the machine name here rather than Unity's identifier for the device.
        /// </summary>
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out var value) && value is string text ? text : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var value) && value is int number ? number : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    /// <summary>Handed on to System.Text.Json, with public fields only, as JsonUtility does.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnly } },
        };
        static readonly JsonSerializerOptions pretty = new JsonSerializerOptions(options) { WriteIndented = true };

        /// <summary>
        /// Private fields marked SerializeField are left out here, unlike Unity's JsonUtility,
        /// which writes them; only public fields take part.
        /// </summary>
        static void FieldsOnly(JsonTypeInfo info)
        {
            foreach (var property in info.Properties.Where(p => !(p.AttributeProvider is FieldInfo)).ToList())
            {
                info.Properties.Remove(property);
            }
        }

        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) => JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? pretty : options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
        public static object FromJson(string json, Type type) => JsonSerializer.Deserialize(json, type, options);
    }

    public class HideInInspector : Attribute
    {
    }

    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        /// <summary>The objects without a parent, in creation order.</summary>
        public GameObject[] GetRootGameObjects() => UnityHost.objects.Where(o => o.transform.parent == null).ToArray();
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene();

        /// <summary>No scene files exist here, so the load is logged and the objects stay.</summary>
        public static void LoadScene(string sceneName) => Debug.Log("LoadScene " + sceneName);
    }
}
