// A plain stand-in for the Unity engine: the frame loop, input, time, PlayerPrefs and the scene load.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // Host side: what the example and the tests use to run the scene they built.
    public static class Engine
    {
        internal const float step = 0.02f;
        internal const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Call> calls = new List<Call>();
        internal static readonly List<(GameObject target, double due)> doomed = new List<(GameObject, double)>();
        internal static string sceneToLoad;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static int frame;

        internal class Call
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
        }

        internal static double now => frame * (double)step;

        public static IEnumerable<GameObject> Objects => objects.ToArray();

        // Removes every object and pending call; PlayerPrefs stay.
        public static void Reset()
        {
            objects.Clear();
            calls.Clear();
            doomed.Clear();
            touching.Clear();
            sceneToLoad = null;
            frame = 0;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / step); i > 0; i--)
                Frame();
        }

        static void Frame()
        {
            frame++;
            Input.NextFrame();
            // Awake comes at the start of the first frame an object runs in, not when an active
            // object is created as in Unity.
            foreach (var m in Running())
                Wake(m);
            foreach (var m in Running())
                if (!m.started)
                {
                    m.started = true;
                    Send(m, "Start");
                }
            foreach (var m in Running())
                if (m.started) Send(m, "FixedUpdate");
            MoveAndTouch();
            foreach (var m in Running())
                if (m.started) Send(m, "Update");
            foreach (var c in calls.ToArray())
                if (calls.Contains(c) && c.due <= now + 1e-6)
                {
                    if (c.rate > 0) c.due += c.rate;
                    else calls.Remove(c);
                    if (c.target.gameObject.runs) Send(c.target, c.method);
                }
            foreach (var d in doomed.ToArray())
                if (d.due <= now + 1e-6)
                {
                    doomed.Remove(d);
                    Remove(d.target);
                }
            if (sceneToLoad != null)
            {
                foreach (var o in objects.ToArray())
                    if (!o.kept) Remove(o);
                Console.WriteLine("Loaded scene " + sceneToLoad);
                sceneToLoad = null;
            }
        }

        static void Remove(GameObject o)
        {
            o.removed = true;
            objects.Remove(o);
            calls.RemoveAll(c => c.target.gameObject == o);
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            foreach (var o in objects.ToArray())
                foreach (var c in o.components.ToArray())
                    if (c is MonoBehaviour m && o.runs && m.enabled)
                        yield return m;
        }

        internal static void Wake(MonoBehaviour m)
        {
            if (m.awake) return;
            m.awake = true;
            Send(m, "Awake");
        }

        // Calls the method of that name, public or not, where the component has one, as Unity's messages do.
        internal static void Send(Component c, string name, object arg = null)
        {
            var m = c.GetType().GetMethod(name, members);
            if (m != null)
                m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
        }

        internal static void Send(GameObject o, string name, object arg)
        {
            foreach (var c in o.components.ToArray())
                if (c is MonoBehaviour && o.runs) Send(c, name, arg);
        }

        internal static IEnumerable<T> Enabled<T>() where T : Behaviour =>
            objects.Where(o => o.runs).SelectMany(o => o.components.OfType<T>()).Where(c => c.enabled);

        // Rigidbody2D velocity moves its object; boxes that start to overlap are told so.
        internal static void MoveAndTouch()
        {
            // Only starting overlaps are sent: no gravity, no stay or exit messages and no
            // push-back, unlike Unity's 2D physics.
            foreach (var o in objects.ToArray())
                if (o.runs && o.GetComponent(typeof(Rigidbody2D)) is Rigidbody2D body)
                    o.transform.Translate(new Vector3(body.velocity.x * step, body.velocity.y * step, 0));
            var boxes = Enabled<Collider2D>().ToArray();
            var overlapping = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    Collider2D a = boxes[i], b = boxes[j];
                    Vector3 p = a.transform.position, q = b.transform.position;
                    if (Math.Abs(p.x - q.x) >= (a.size.x + b.size.x) / 2 || Math.Abs(p.y - q.y) >= (a.size.y + b.size.y) / 2)
                        continue;
                    overlapping.Add((a, b));
                    if (touching.Contains((a, b)) || !a.enabled || !b.enabled) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter2D", new Collision2D());
                        Send(b.gameObject, "OnCollisionEnter2D", new Collision2D());
                    }
                }
            touching = overlapping;
        }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape is defined; Unity's KeyCode has a member for every key.
        /// </summary>
        Escape = 27
    }

    public static class Input
    {
        static Vector3? pressNext;
        static KeyCode? keyNext, key;
        static bool pressed;

        public static Vector3 mousePosition { get; private set; }

        // Host side: press the screen at x, y (or a key) for the next frame.
        public static void Press(float x, float y) => pressNext = new Vector3(x, y, 0);

        public static void PressKey(KeyCode k) => keyNext = k;

        internal static void NextFrame()
        {
            pressed = pressNext != null;
            if (pressed) mousePosition = pressNext.Value;
            key = keyNext;
            pressNext = null;
            keyNext = null;
        }

        /// <summary>
        /// A press lasts a single frame here, so held and just-pressed read the same; in Unity
        /// GetMouseButton stays true while the button is held.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && pressed;

        public static bool GetMouseButtonDown(int button) => GetMouseButton(button);

        public static bool GetKeyDown(KeyCode k) => key == k;
    }

    public static class Time
    {
        /// <summary>
        /// Always one fixed 0.02-second step and never scaled by timeScale, unlike Unity's
        /// deltaTime, which varies per frame and follows timeScale.
        /// </summary>
        public static float deltaTime => Engine.step;
        public static float smoothDeltaTime => Engine.step;
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

        /// <summary>
        /// Prints the URL instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    // One plain text file in the user's application-data folder, a "key<TAB>value" line a key.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string file => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "UnityStandIn", "PlayerPrefs.txt");

        static Dictionary<string, string> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        /// <summary>
        /// Each change is written to disk at once; Unity keeps changes in memory until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        static void Set(string key, string value)
        {
            Values[key] = value ?? "";
            Save();
        }

        static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;

        public static string GetString(string key) => Values.TryGetValue(key, out var v) ? v : "";

        public static void SetInt(string key, int value) => Set(key, value.ToString());

        public static void SetString(string key, string value) => Set(key, value);

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Loading builds nothing from the named scene, unlike Unity: only objects not kept are removed
    /// and the name printed.
    /// </summary>
    public static class SceneManager
    {
        // At the end of the frame every object not kept by DontDestroyOnLoad is removed.
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}
