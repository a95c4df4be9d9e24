// Stand-in for the Unity engine's player loop and its static services (Time, Application,
// PlayerPrefs, Input, Debug, Random). Engine is the host's side, not Unity's API: it registers scene
// builders, steps frames of a fixed 1/50 s, presses keys and resets everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 0.02f;

        class Timer { public MonoBehaviour owner; public float due; public int frame; public Action action; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static int frame;
        static int? sceneToLoad;
        internal static float time;

        /// <summary>True once Application.Quit was called: the host's loop ends.</summary>
        public static bool HasQuit { get; internal set; }

        /// <summary>The objects that are alive now, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

        public static void RegisterScene(int index, Action build) { scenes[index] = build; }

        /// <summary>Presses a key for the next frame.</summary>
        public static void Press(KeyCode key) { pressed.Add(key); }

        public static void Run(float seconds)
        {
            for (int i = 0, frames = (int)Math.Round(seconds / FrameStep); i < frames && !HasQuit; i++) Step();
        }

        public static void Step()
        {
            frame++;
            down = pressed;
            pressed = new HashSet<KeyCode>();
            Time.deltaTime = FrameStep * Time.timeScale;
            time += Time.deltaTime;
            Time.realtimeSinceStartup += FrameStep;

            foreach (MonoBehaviour mb in Running().Where(mb => !mb.started))
                if (IsRunning(mb)) { mb.started = true; Call(mb, "Start"); }
            foreach (MonoBehaviour mb in Running().Where(mb => mb.started))
                if (IsRunning(mb)) Call(mb, "Update");

            foreach (Timer t in timers.Where(t => t.frame < frame && t.due <= time).OrderBy(t => t.due).ToList())
            {
                timers.Remove(t);
                if (t.owner == null || !t.owner.destroyed) t.action();
            }
            // Bodies move by velocity alone, with no gravity, drag or blocking, and the enter
            // messages follow after Update. Unity steps physics in its fixed update, before
            // Update.
            foreach (Rigidbody body in Live<Rigidbody>()) body.transform.position += body.velocity * Time.deltaTime;
            Collide();

            foreach (Object obj in doomed.ToList()) DestroyNow(obj);
            doomed.Clear();
            if (sceneToLoad is int index)
            {
                sceneToLoad = null;
                foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) DestroyNow(go);
                scenes[index]();
            }
        }

        /// <summary>Clears objects, timers, time, prefs, keys and registered scenes.</summary>
        public static void Reset()
        {
            objects.Clear(); timers.Clear(); doomed.Clear(); scenes.Clear(); touching.Clear();
            pressed.Clear(); down.Clear();
            PlayerPrefs.values.Clear();
            frame = 0; time = 0; sceneToLoad = null; HasQuit = false;
            Time.timeScale = 1; Time.deltaTime = 0; Time.realtimeSinceStartup = 0;
            Random.generator = new System.Random(0);
        }

        internal static void LoadScene(int index) { sceneToLoad = index; }
        internal static bool IsDown(KeyCode key) { return down.Contains(key); }

        internal static IEnumerable<T> Live<T>() where T : Component
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).Where(c => !c.destroyed).ToList();
        }

        static List<MonoBehaviour> Running() { return Live<MonoBehaviour>().Where(mb => mb.enabled).ToList(); }
        static bool IsRunning(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        internal static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[(type, name)] = m;
            }
            return m;
        }

        internal static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return;
            try { m.Invoke(mb, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>Runs the action after some seconds of scaled time, at the earliest in the next frame.</summary>
        internal static void Later(MonoBehaviour owner, float seconds, Action action)
        {
            timers.Add(new Timer { owner = owner, due = time + seconds, frame = frame, action = action });
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            // A yielded value other than WaitForSeconds waits until the next frame. The routine
            // keeps going while its object is inactive, whereas Unity stops coroutines when the
            // object is deactivated.
            if (owner.destroyed || !routine.MoveNext()) return;
            Later(owner, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Resume(owner, routine));
        }

        internal static void Destroy(Object obj, float seconds)
        {
            if (seconds <= 0) doomed.Add(obj);
            else Later(null, seconds, () => doomed.Add(obj));
        }

        static void DestroyNow(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component c)
            {
                c.go.components.Remove(c);
                return;
            }
            GameObject go = (GameObject)obj;
            objects.Remove(go);
            go.transform.parent = null;
            foreach (Component part in go.components) part.destroyed = true;
            foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
        }

        /// <summary>Sends the enter messages for each pair of spheres that has come to overlap.</summary>
        static void Collide()
        {
            List<Collider> colliders = Live<Collider>().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    // Messages go to any overlapping pair with no Rigidbody on either side, which
                    // Unity requires before it sends trigger or collision messages.
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
                        b.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
                    }
                    else
                    {
                        a.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject }, SendMessageOptions.DontRequireReceiver);
                        b.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject }, SendMessageOptions.DontRequireReceiver);
                    }
                }
            touching.Clear();
            touching.UnionWith(now);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Application
    {
        public static void LoadLevel(int index) { Engine.LoadScene(index); }
        /// <summary>
        /// The load happens at the end of the step, just as with LoadLevel, and the returned
        /// AsyncOperation carries nothing. Unity loads in the background over several frames.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(int index) { Engine.LoadScene(index); return new AsyncOperation(); }
        public static void Quit() { Engine.HasQuit = true; }
        /// <summary>
        /// Only prints the address. No browser is opened.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
    }

    public class AsyncOperation { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and Engine.Reset clears them. Unity keeps them on disk
        /// between runs.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.IsDown(key); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random(0);
        public static int Range(int min, int max) { return generator.Next(min, max); }
        /// <summary>
        /// The maximum is never returned because NextDouble stays below 1, while Unity's float
        /// Range can return it. The generator restarts from seed 0 on each Reset.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
