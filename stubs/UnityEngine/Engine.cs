// Stand-in for the Unity engine's player loop, scenes, time, saved preferences and input. Engine is
// the host's side: what the engine does that no script calls (load the first scene, run frames, hold
// keys, set a wheel's ground, let two objects touch, name the PlayerPrefs file).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<string> keys = new HashSet<string>();
        internal static bool building;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static string pendingScene;
        internal static double now;
        static int frame;

        public static bool Quit { get; internal set; }
        public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }
        public static readonly List<string> OpenedUrls = new List<string>();

        class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public double wakeAt;
            public int wakeFrame;
            public bool stopped;
        }

        // Forgets every object, routine, key and preference: a fresh start, as a new process has.
        public static void Reset(string prefsFile = null)
        {
            foreach (GameObject o in objects.ToList()) o.DestroyTree();
            routines.Clear(); loads.Clear(); keys.Clear(); OpenedUrls.Clear();
            pendingScene = null; Quit = false; now = 0; frame = 0;
            Time.timeScale = 1;
            PlayerPrefs.Open(prefsFile);
        }

        public static void LoadScene(string name)
        {
            foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) o.DestroyTree();
            building = true;
            try { SceneManagement.SceneManager.builders[name](); }
            finally { building = false; }
            foreach (GameObject o in objects.ToList()) AwakeTree(o);
        }

        internal static void AwakeTree(GameObject o)
        {
            if (building || !o.activeInHierarchy) return;
            foreach (MonoBehaviour mb in o.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
            foreach (Transform child in o.transform.children.ToList()) AwakeTree(child.gameObject);
        }

        internal static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken || !mb) return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        public static void RunFor(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime) && !Quit; i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            now += Time.deltaTime;
            foreach (MonoBehaviour mb in Live().Where(b => !b.started))
                if (mb.enabled) { mb.started = true; Call(mb, "Start"); }
            // FixedUpdate and the rigidbody steps run exactly once a frame here and not at all
            // while timeScale is 0; Unity runs them zero or more times a frame on its fixed
            // timestep.
            if (Time.timeScale > 0)
            {
                foreach (Rigidbody rb in Active<Rigidbody>()) rb.Step(Time.deltaTime);
                Each("FixedUpdate");
            }
            Each("Update");
            foreach (Routine r in routines.ToList())
                if (!r.stopped && r.owner && r.owner.gameObject.activeInHierarchy && frame >= r.wakeFrame && now + 1e-6 >= r.wakeAt) Step(r);
            Each("LateUpdate");
            foreach (AsyncOperation op in loads.Where(l => l.allowSceneActivation).ToList()) { loads.Remove(op); pendingScene = op.scene; }
            if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadScene(s); }
        }

        // The components of type T on active objects, taken once so that scripts may change the scene.
        static List<T> Active<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static List<MonoBehaviour> Live() { return Active<MonoBehaviour>().Where(b => b.enabled && b.awoken).ToList(); }

        static void Each(string method)
        {
            foreach (MonoBehaviour mb in Live())
                if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, method);
        }

        static void Call(MonoBehaviour mb, string method, object arg = null, Type argType = null)
        {
            if (!mb) return;
            Type[] args = arg == null ? Type.EmptyTypes : new[] { argType };
            MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
            try { m?.Invoke(mb, arg == null ? null : new[] { arg }); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        internal static void StartRoutine(MonoBehaviour owner, string name)
        {
            MethodInfo m = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Routine r = new Routine { owner = owner, name = name, body = (IEnumerator)m.Invoke(owner, null) };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            bool more = r.body.MoveNext();
            if (!more || r.stopped) { routines.Remove(r); return; }
            r.wakeFrame = frame + 1;
            r.wakeAt = r.body.Current is WaitForSeconds w ? now + w.seconds : now;
        }

        // Stops the owner's routines of that name, or all of its routines, the calling one included.
        internal static void StopRoutines(Component owner, string name = null)
        {
            foreach (Routine r in routines.Where(r => r.owner == (object)owner && (name == null || r.name == name)).ToList())
            {
                r.stopped = true;
                routines.Remove(r);
            }
        }

        internal static void RequestLoad(string scene) { pendingScene = scene; }
        internal static void AddLoad(AsyncOperation op) { loads.Add(op); }

        public static void HoldKey(string key, bool held) { if (held) keys.Add(key); else keys.Remove(key); }

        public static void SetGround(WheelCollider wheel, Collider ground) { wheel.ground = ground; }

        // The two objects touch, if both have an enabled collider: each side's scripts get
        // OnTriggerEnter with the other's collider, or OnCollisionEnter with a Collision.
        public static bool Touch(GameObject a, GameObject b, bool trigger)
        {
            Collider ca = a.components.OfType<Collider>().FirstOrDefault(c => c.enabled);
            Collider cb = b.components.OfType<Collider>().FirstOrDefault(c => c.enabled);
            if (!ca || !cb) return false;
            Send(a, b, cb, trigger);
            Send(b, a, ca, trigger);
            return true;
        }

        static void Send(GameObject to, GameObject other, Collider otherCollider, bool trigger)
        {
            foreach (MonoBehaviour mb in to.components.OfType<MonoBehaviour>().ToList())
                if (trigger) Call(mb, "OnTriggerEnter", otherCollider, typeof(Collider));
                else Call(mb, "OnCollisionEnter", new Collision { gameObject = other }, typeof(Collision));
        }

        // Finds by name or by path; with inactive, inactive objects too.
        public static GameObject Find(string path, bool inactive)
        {
            string[] parts = path.Split('/');
            foreach (GameObject o in objects.Where(o => o.name == parts[0]))
            {
                Transform t = o.transform;
                for (int i = 1; i < parts.Length && t != null; i++) t = t.children.FirstOrDefault(c => c.name == parts[i]);
                if (t != null && (inactive || t.gameObject.activeInHierarchy)) return t.gameObject;
            }
            return null;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal string scene;
        public bool allowSceneActivation = true;
    }

    public static class Application
    {
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation { scene = name };
            // The scene switches at the end of the first frame that finds allowSceneActivation
            // true, with no loading progress in between, where Unity loads in the background over
            // several frames.
            Engine.AddLoad(op);
            return op;
        }

        public static void Quit() { Console.WriteLine("Application.Quit"); Engine.Quit = true; }

        public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); Engine.OpenedUrls.Add(url); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// A fixed 0.02 s scaled by timeScale, so every frame lasts the same; Unity measures each
        /// frame's real time.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
    }

    public static class Input
    {
        /// <summary>
        /// Always zero here, where Unity reports the device's accelerometer.
        /// </summary>
        public static Vector3 acceleration { get { return Vector3.zero; } }
        /// <summary>
        /// Any string counts as a key name here and is held only through Engine.HoldKey; Unity's
        /// GetKey throws on a name it does not know.
        /// </summary>
        public static bool GetKey(string name) { return Engine.keys.Contains(name); }
    }

    // Saved in the file that the host names, one key=value a line, or in memory when it names none.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        internal static void Open(string path)
        {
            values.Clear();
            file = path;
            if (file == null || !File.Exists(file)) return;
            foreach (string[] kv in File.ReadAllLines(file).Select(l => l.Split('=')).Where(kv => kv.Length == 2))
                values[kv[0]] = int.Parse(kv[1]);
        }

        public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            // Rewrites the whole file on each SetInt, so values persist at once; Unity keeps them
            // in memory until PlayerPrefs.Save or a normal quit.
            if (file != null) File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Dictionary<string, System.Action> builders = new Dictionary<string, System.Action>();

        // The host registers the code that builds each scene under the name the scripts load.
        public static void Register(string name, System.Action build) { builders[name] = build; }
    }
}
