// Stand-in for the Unity engine, written from what the game's scripts call: the frame loop that the host runs,
// messages, coroutines, destroys, time, input, PlayerPrefs and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>(), created = new List<GameObject>();
        static readonly Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        // An object outside the scene, for Instantiate: it is not found, updated or touched.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        // One frame is one fixed step.
        public static void RunFrame()
        {
            Time.time += Time.deltaTime;
            Join();
            foreach (var component in Components().Where(c => !c.awoken).ToList())
            {
                component.awoken = true;
                Send(component, "Awake");
            }
            foreach (var behaviour in Components().OfType<MonoBehaviour>().Where(b => b.enabled && !b.started).ToList())
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            if (Time.timeScale > 0)
            {
                Call("FixedUpdate");
                Physics2D.Step();
            }
            Call("Update");
            foreach (var coroutine in coroutines.Where(c => c.resumeAt <= Time.time).ToList())
            {
                coroutines.Remove(coroutine);
                Resume(coroutine.owner, coroutine.routine);
            }
            Call("LateUpdate");
            foreach (var due in destroys.Where(d => d.Value <= Time.time).ToList()) Remove(due.Key);
            Input.EndFrame();
            SceneManagement.SceneManager.LoadPending();
        }

        // What was made in the last frame joins the scene: it is found, updated and touched from now on.
        internal static void Join()
        {
            scene.AddRange(created);
            created.Clear();
        }

        // The components of the scene's active objects, each object looked at when its turn comes.
        static IEnumerable<Component> Components() =>
            scene.ToList().Where(go => go.activeInHierarchy).SelectMany(go => go.components.ToList());

        // The updates go only to enabled components that have started.
        static void Call(string message)
        {
            foreach (var behaviour in Components().OfType<MonoBehaviour>().Where(b => b.enabled && b.started)) Send(behaviour, message);
        }

        // Awake, Start, the updates and the physics messages are found by name, private or public.
        internal static void Send(Component component, string message, object argument = null)
        {
            var key = (component.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Resume(owner, routine);

        /// <summary>
        /// A yielded IEnumerator, or any value other than WaitForSeconds, only waits one frame
        /// here, unlike Unity, which runs a nested routine to its end first. Coroutines here also
        /// keep running after their object is deactivated, where Unity stops them.
        /// </summary>
        static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        internal static void Destroy(GameObject obj, float t)
        {
            var due = t == 0 ? float.NegativeInfinity : Time.time + t;
            if (!destroys.TryGetValue(obj, out var before) || due < before) destroys[obj] = due;
        }

        /// <summary>
        /// Sends no OnDestroy, unlike Unity, which calls it on each destroyed script.
        /// </summary>
        static void Remove(GameObject obj)
        {
            foreach (var child in obj.transform.children.ToList()) Remove(child.gameObject);
            obj.transform.parent = null;
            scene.Remove(obj);
            created.Remove(obj);
            destroys.Remove(obj);
            coroutines.RemoveAll(c => c.owner.gameObject == obj);
        }

        internal static void Clear()
        {
            scene.Clear();
            created.Clear();
            destroys.Clear();
            coroutines.Clear();
            Physics2D.contacts.Clear();
        }
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
        public static float deltaTime => fixedDeltaTime * timeScale;
        public static float time { get; internal set; }
    }

    /// <summary>
    /// Only ten keys, numbered from 0, unlike Unity's KeyCode, where A is 97.
    /// </summary>
    public enum KeyCode { A, D, S, W, LeftArrow, RightArrow, UpArrow, DownArrow, Escape, Space }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>
        /// Any axis name other than Horizontal reads W/S and the up and down arrows, unlike Unity,
        /// which throws for an axis it does not know.
        /// </summary>
        public static float GetAxisRaw(string axisName) => axisName == "Horizontal"
            ? Axis(KeyCode.D, KeyCode.RightArrow) - Axis(KeyCode.A, KeyCode.LeftArrow)
            : Axis(KeyCode.W, KeyCode.UpArrow) - Axis(KeyCode.S, KeyCode.DownArrow);

        static float Axis(KeyCode key, KeyCode arrow) => GetKey(key) || GetKey(arrow) ? 1 : 0;

        // For the host: the player's keyboard.
        public static void Press(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        public static void Release(KeyCode key) => held.Remove(key);
        internal static void EndFrame() => down.Clear();
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this run, unlike Unity, which keeps them on disk between
        /// runs.
        /// </summary>
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public static string GetString(string key) => values.TryGetValue(key, out var value) ? value : "";
        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class Debug
    {
        // There is no renderer to draw on.
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string active, pending;

        // For the host: the code that builds a scene as the editor saved it.
        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string sceneName)
        {
            if (scenes.ContainsKey(sceneName)) pending = sceneName;
            else Console.Error.WriteLine($"Scene '{sceneName}' couldn't be loaded: no scene is registered under that name.");
        }

        internal static void LoadPending()
        {
            if (pending == null) return;
            Engine.Clear();
            active = pending;
            pending = null;
            scenes[active]();
            Engine.Join();
        }
    }
}
