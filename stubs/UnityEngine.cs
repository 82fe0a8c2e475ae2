// Stand-in for the Unity engine (UnityEngine): only the members that the scripts of src/ call, with
// Unity's documented behaviour where the game relies on it. The frames and the lifecycle calls are
// driven by the host program (host/), which calls the public hooks marked "host" below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Gives just the name, or the type's name when the name is null; Unity's Object.ToString
        /// adds the type in brackets after the name.
        /// </summary>
        public override string ToString() => name ?? GetType().Name;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class SerializeField : Attribute { }

    public class GameObject : Object
    {
        /// <summary>host: every object of the loaded scenes.</summary>
        public static readonly List<GameObject> all = new List<GameObject>();
        /// <summary>host: called when an object that was never active becomes active (Awake, Start).</summary>
        public static Action<GameObject> on_first_activate;

        public readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; }
        /// <summary>
        /// Equal to activeSelf because objects have no parents here; in Unity an object is active
        /// in the hierarchy only when all its parents are active too.
        /// </summary>
        public bool activeInHierarchy => activeSelf;
        public bool was_active;

        public GameObject(string name = "GameObject", bool active = true)
        {
            this.name = name;
            activeSelf = active;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (c is T t) return t;
            return null;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (!value)
            {
                // Deactivating an object stops the coroutines of its behaviours.
                foreach (var c in components)
                    if (c is MonoBehaviour m) m.StopAllCoroutines();
            }
            else if (!was_active)
            {
                on_first_activate?.Invoke(this);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;
        /// <summary>
        /// The world position is the local one here, with no parent transforms, where Unity
        /// combines the parents' positions, rotations and scales.
        /// </summary>
        public Vector3 position { get => localPosition; set => localPosition = value; }

        /// <summary>
        /// Adds the angles and lets them grow past 360, where Unity applies a rotation and reads
        /// its Euler angles back within 0 to 360.
        /// </summary>
        public void Rotate(float x, float y, float z) =>
            localEulerAngles = new Vector3(localEulerAngles.x + x, localEulerAngles.y + y, localEulerAngles.z + z);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame : YieldInstruction { }

    public class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waiting;
        internal float wake_time;
        internal bool done;

        /// <summary>host: the running coroutines.</summary>
        internal static readonly List<Coroutine> running = new List<Coroutine>();

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        /// <summary>host: resumes every coroutine whose wait is over; end_of_frame resumes the ones
        /// waiting for the end of the frame.</summary>
        public static void run_all(bool end_of_frame)
        {
            foreach (var c in running.ToArray())
            {
                if (c.done) continue;
                if (c.waiting is WaitForEndOfFrame != end_of_frame) continue;
                if (c.ready()) c.step();
            }
            running.RemoveAll(c => c.done);
        }

        /// <summary>host: ends every coroutine (a scene is unloaded).</summary>
        public static void stop_all() { foreach (var c in running) c.done = true; running.Clear(); }

        bool ready()
        {
            switch (waiting)
            {
                case null: return true;
                case WaitForSeconds _: return Time.time >= wake_time;
                case Coroutine other: return other.done;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction y: return !y.keepWaiting;
                default: return true;
            }
        }

        internal void step()
        {
            waiting = null;
            try
            {
                while (stack.Count > 0)
                {
                    var top = stack.Peek();
                    if (!top.MoveNext()) { stack.Pop(); continue; }
                    var value = top.Current;
                    if (value is IEnumerator nested) { stack.Push(nested); continue; }
                    waiting = value;
                    if (value is WaitForSeconds w) wake_time = Time.time + w.seconds;
                    // Any other yielded object, such as a number, lets the loop go on in the same
                    // step, where Unity waits one frame for it.
                    if (!ready() || value == null || value is WaitForSeconds || value is WaitForEndOfFrame) return;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            done = true;
        }
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            Coroutine.running.Add(c);
            c.step();
            return c;
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }

        public void StopAllCoroutines()
        {
            foreach (var c in Coroutine.running)
                if (c.owner == this) c.done = true;
        }

        public static void print(object message) => Debug.Log(message);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
    }

    public static class Mathf
    {
        // Unity rounds half to even.
        public static float Round(float f) => (float)Math.Round(f);
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static float Clamp01(float v) => v < 0 ? 0 : v > 1 ? 1 : v;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        /// <summary>
        /// Seeded through System.Random, so a seed gives other numbers than the same seed does in
        /// Unity.
        /// </summary>
        public static void InitState(int seed) => random = new System.Random(seed);
        /// <summary>The int form leaves out max; the float form includes it.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        /// <summary>host: game time, set each frame.</summary>
        public static float time { get; set; }
        public static float deltaTime { get; set; }
        public static float timeScale { get; set; } = 1f;
    }

    /// <summary>Kept in the file named by the setting PLAYERPREFS_FILE (default playerprefs.txt).</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string path;
        static bool dirty;

        /// <summary>host: reads the prefs file.</summary>
        public static void load(string file)
        {
            path = file;
            values.Clear();
            dirty = false;
            if (!File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0) values[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
            }
        }

        public static void Save()
        {
            if (!dirty || path == null) return;
            var lines = new List<string>();
            foreach (var kv in values) lines.Add(kv.Key + "\t" + Uri.EscapeDataString(kv.Value));
            File.WriteAllLines(path, lines);
            dirty = false;
        }

        public static int GetInt(string key) =>
            values.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) ? v : "";
        public static void SetInt(string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); dirty = true; }
        public static void SetString(string key, string value) { values[key] = value ?? ""; dirty = true; }
        public static void DeleteAll() { values.Clear(); dirty = true; }
    }

    public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Japanese, Korean, Russian, Unknown }

    public static class Application
    {
        /// <summary>
        /// Languages other than these five give Unknown here, where Unity names many others, such
        /// as French or German.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                switch (culture.TwoLetterISOLanguageName)
                {
                    case "ko": return SystemLanguage.Korean;
                    case "en": return SystemLanguage.English;
                    case "ru": return SystemLanguage.Russian;
                    case "ja": return SystemLanguage.Japanese;
                    case "zh": return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK")
                        ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                    default: return SystemLanguage.Unknown;
                }
            }
        }
        public static bool isEditor => false;
        /// <summary>host: set by Quit.</summary>
        public static bool quit_requested;
        /// <summary>
        /// Only sets the flag and the host decides when to stop, where Unity ends the player.
        /// </summary>
        public static void Quit() { quit_requested = true; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        /// <summary>host: the keys held down this frame, and a tap this frame.</summary>
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static bool tapped;
        /// <summary>
        /// Always 0: a tap reaches the scripts only as mouse button 0 through tapped.
        /// </summary>
        public static int touchCount => 0;
        public static bool GetMouseButtonDown(int button) => button == 0 && tapped;
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception e) => Console.WriteLine("Exception: " + e);
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        /// <summary>
        /// Picks the first active, enabled camera in the order of GameObject.all, where Unity looks
        /// for a camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.all)
                    if (go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }
    }

    public static class GL
    {
        /// <summary>
        /// Does nothing, as nothing is drawn.
        /// </summary>
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        /// <summary>The clips played, for a look from the host.</summary>
        public int play_count;
        public void PlayOneShot(AudioClip clip) { if (enabled && volume > 0) play_count++; }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType;
        public Vector2 velocity;
        /// <summary>No physics here: a force sets the speed of a 1 kg body over one 0.02 s step.</summary>
        public void AddForce(Vector2 force)
        {
            if (bodyType == RigidbodyType2D.Dynamic) velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; set; }
        public float progress { get; set; }
    }

    /// <summary>A real HTTP GET. Hosts can be pointed elsewhere by the setting WWW_HOST_MAP
    /// ("name=host:port;..."), default www.timeserver.example=127.0.0.1:8642.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly System.Threading.Tasks.Task<string> task;
        /// <summary>
        /// Filled only when text is read after a failed request, where Unity sets error as soon as
        /// the request ends.
        /// </summary>
        public string error;

        public WWW(string url)
        {
            if (!url.Contains("://")) url = "http://" + url;
            var uri = new UriBuilder(url);
            var map = Environment.GetEnvironmentVariable("WWW_HOST_MAP") ?? "www.timeserver.example=127.0.0.1:8642";
            foreach (var entry in map.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = entry.Split('=');
                if (parts.Length == 2 && parts[0] == uri.Host)
                {
                    var hostport = parts[1].Split(':');
                    uri.Host = hostport[0];
                    if (hostport.Length > 1) uri.Port = int.Parse(hostport[1]);
                }
            }
            task = client.GetStringAsync(uri.Uri);
            // Frames run on game time with no real-time waiting: the GET ends before the game goes on.
            try { task.Wait(); } catch (AggregateException) { }
        }

        public bool isDone => task.IsCompleted;
        public override bool keepWaiting => !isDone;

        public string text
        {
            get
            {
                if (!isDone) return "";
                if (task.IsFaulted || task.IsCanceled) { error = task.Exception?.GetBaseException().Message ?? "canceled"; return ""; }
                return task.Result;
            }
        }
    }

    /// <summary>Stand-in of the Android device's Java bridge: only the share intent is played out,
    /// and starting an activity writes what it was asked to share.</summary>
    public class AndroidJavaObject
    {
        protected readonly string class_name;
        readonly List<string> extras = new List<string>();
        public AndroidJavaObject(string class_name, params object[] args) { this.class_name = class_name; }

        public T Call<T>(string method, params object[] args)
        {
            if (method == "putExtra") extras.Add(args[0] + "=" + args[1]);
            else if (method.StartsWith("set")) extras.Add(method.Substring(3).ToLowerInvariant() + "=" + args[0]);
            // Returns the object itself when it is of type T, else the default, where Unity
            // returns what the Java method returns.
            return this is T self ? self : default;
        }

        /// <summary>
        /// Every method other than startActivity is ignored, where Unity calls the Java method.
        /// </summary>
        public void Call(string method, params object[] args)
        {
            if (method == "startActivity" && args[0] is AndroidJavaObject chooser)
                Console.WriteLine("share: " + string.Join("; ", chooser.extras));
        }

        /// <summary>
        /// Gives back the field's own name for a string and a new object named by the field
        /// otherwise, where Unity reads the Java static field.
        /// </summary>
        public T GetStatic<T>(string field) =>
            typeof(T) == typeof(string) ? (T)(object)field : (T)(object)new AndroidJavaObject(field);

        public T CallStatic<T>(string method, params object[] args)
        {
            var result = new AndroidJavaObject(method);
            if (args.Length > 0 && args[0] is AndroidJavaObject inner) result.extras.AddRange(inner.extras);
            return (T)(object)result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string class_name) : base(class_name) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>host: builds the named scene.</summary>
        public static Action<string> scene_loader;
        static readonly List<(string name, AsyncOperation op)> pending = new List<(string, AsyncOperation)>();

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            pending.Add((sceneName, op));
            return op;
        }

        /// <summary>host: one frame of loading; a scene is loaded over a few frames, then built.</summary>
        public static void update()
        {
            foreach (var (scene, op) in pending.ToArray())
            {
                if (op.progress < 0.9f) { op.progress = Math.Min(0.9f, op.progress + 0.3f); continue; }
                pending.Remove((scene, op));
                scene_loader?.Invoke(scene);
                op.progress = 1f;
                op.isDone = true;
            }
        }
    }
}
