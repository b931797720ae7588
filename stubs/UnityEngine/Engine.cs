// Stand-in for the Unity engine: objects, behaviours and the frame loop, with only what the
// game's scripts, its start and its tests call. Not Unity's code; it does the engine's part plainly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        bool self = true;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Frames.objects.Add(this);
            AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(type);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => self;
        public bool activeInHierarchy => self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active => activeInHierarchy;

        public void SetActive(bool value)
        {
            self = value;
            Frames.Refresh();
        }

        public Component AddComponent(Type type)
        {
            // Neither this nor the frame loop ever calls Awake, unlike Unity, which calls it at
            // once when a component is added to an active object; OnEnable here waits until frames
            // have begun.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Frames.Refresh();
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public IEnumerable<Component> GetComponents() => components;

        public static GameObject Find(string name) => Frames.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => Frames.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
            Frames.Refresh();
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool live;
        public bool enabled { get => on; set { on = value; Frames.Refresh(); } }
        public bool isActiveAndEnabled => on && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Returns nothing, while Unity returns a Coroutine, and starts even on an inactive object,
        /// where Unity refuses with an error.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Frames.Resume(this, routine);
        public void StopAllCoroutines() => Frames.routines.RemoveAll(r => r.owner == this);
        public void Invoke(string methodName, float time) => Frames.invokes.Add((this, methodName, Time.now + time));
        public static void print(object message) => Debug.Log(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal System.Threading.Tasks.Task task;
    }

    /// <summary>
    /// The host's frame loop (Unity has no such class): 50 frames a second of game time. Each frame
    /// calls Start where due, FixedUpdate, the trigger messages, Update, then the coroutines and
    /// Invoke calls that are due. A script message that throws is logged and the loop goes on.
    /// </summary>
    public static class Frames
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static bool running;
        public static bool quit;

        /// <summary>Empties the scene, as a new start of the game does.</summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            Physics2D.touching.Clear();
            Input.Clear();
            Time.frame = 0;
            running = quit = false;
        }

        public static IEnumerable<GameObject> All => objects;

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        /// <summary>Sends OnEnable to each behaviour that has become active and enabled.</summary>
        internal static void Refresh()
        {
            if (!running) return;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                bool now = behaviour.isActiveAndEnabled;
                if (now && !behaviour.live)
                {
                    behaviour.live = true;
                    Call(behaviour, "OnEnable");
                }
                behaviour.live = now;
            }
        }

        public static void Step()
        {
            if (!running)
            {
                running = true;
                Refresh();
            }
            Input.NextFrame();
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.isActiveAndEnabled && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started && b.isActiveAndEnabled))
                Call(behaviour, "FixedUpdate");
            Physics2D.Step();
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started && b.isActiveAndEnabled))
                Call(behaviour, "Update");
            var dueRoutines = routines.Where(r => r.due <= Time.now + 1e-9).ToList();
            routines.RemoveAll(dueRoutines.Contains);
            foreach (var routine in dueRoutines)
                Resume(routine.owner, routine.routine);
            var dueInvokes = invokes.Where(i => i.due <= Time.now + 1e-9).OrderBy(i => i.due).ToList();
            invokes.RemoveAll(dueInvokes.Contains);
            foreach (var invoke in dueInvokes)
                Call(invoke.target, invoke.method);
            Time.frame++;
        }

        /// <summary>Runs frames for the given seconds of game time, or until the game quits.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.fixedDeltaTime) && !quit; i++)
                Step();
        }

        /// <summary>Runs a coroutine up to its next yield and keeps it until that yield is due.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return;
            }
            if (routine.Current is AsyncOperation operation)
                operation.task.Wait();
            double wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            routines.Add((owner, routine, Time.now + Math.Max(wait, Time.fixedDeltaTime / 2)));
        }

        /// <summary>Sends a message to the behaviours of an active object, as Unity's SendMessage.</summary>
        public static void Send(GameObject target, string method, params object[] args)
        {
            if (!target.activeInHierarchy) return;
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, method, args);
        }

        /// <summary>Calls a script's method by name; what it throws goes to the log.</summary>
        public static void Call(MonoBehaviour target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null || info.GetParameters().Length != args.Length) return;
            try
            {
                info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }

    public static class Time
    {
        internal static long frame;
        internal static double now => frame * 0.02;
        /// <summary>
        /// Fixed at 0.02 and read-only, while Unity lets scripts set Time.fixedDeltaTime.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
    }

    public enum KeyCode { A, D, S, W, Q, Return, Escape, LeftArrow, RightArrow, UpArrow, DownArrow }

    /// <summary>Keys are held and released by the start or a test; a key is down on its first held frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> current = new HashSet<KeyCode>(), previous = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static void Hold(KeyCode key) => held.Add(key);

        public static void Release(KeyCode key)
        {
            held.Remove(key);
            // Dropping the key from current makes GetKey false within the same frame, whereas
            // Unity's key state changes only when the next frame begins.
            current.Remove(key);
        }

        internal static void Clear()
        {
            held.Clear();
            current.Clear();
            down.Clear();
        }

        internal static void NextFrame()
        {
            previous = current;
            current = new HashSet<KeyCode>(held);
            down = new HashSet<KeyCode>(current.Except(previous));
        }

        public static bool GetKey(KeyCode key) => current.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static float GetAxisRaw(string axis)
        {
            // The keys are hard-coded: any axis name other than Horizontal reads the vertical
            // keys, where Unity reads its input settings and throws on an unknown axis.
            bool plus = axis == "Horizontal" ? GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) : GetKey(KeyCode.W) || GetKey(KeyCode.UpArrow);
            bool minus = axis == "Horizontal" ? GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) : GetKey(KeyCode.S) || GetKey(KeyCode.DownArrow);
            return (plus ? 1 : 0) - (minus ? 1 : 0);
        }
    }

    /// <summary>Log lines go to Player.log in persistentDataPath, as Unity's player log.</summary>
    public static class Debug
    {
        public static void Log(object message) =>
            File.AppendAllText(Path.Combine(Application.persistentDataPath, "Player.log"), (message ?? "Null") + Environment.NewLine);

        public static void LogError(object message) => Log(message);
    }

    public static class Application
    {
        static string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "Game");

        public static string persistentDataPath
        {
            get => Directory.CreateDirectory(folder).FullName;
            // Unity's persistentDataPath has no setter and takes its folder from the company and
            // product names; this one can be set, and its getter creates the folder.
            set => folder = value;
        }

        public static string dataPath => AppContext.BaseDirectory;
        /// <summary>
        /// Only raises the flag that Frames.Run and Program's loop check, while Unity's Quit closes
        /// the player.
        /// </summary>
        public static void Quit() => Frames.quit = true;
    }
}
