// Stand-in for the Unity player loop: scenes built by the host, frames, script messages, coroutines,
// touch on colliders, and the engine services the scripts call (Input, Screen, Time, PlayerPrefs, Application, Debug).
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
        public static TextWriter Out = Console.Out;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wait)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static string pendingLevel;
        static GameObject pressed;

        public static void Say(string line) => Out.WriteLine(line);

        public static void Register(string level, Action builder) => builders[level] = builder;

        // What a script's Transform field hands to Instantiate: kept out of the scene.
        public static Transform Prefab(GameObject root)
        {
            foreach (Component part in root.GetComponentsInChildren(typeof(Transform))) scene.Remove(part.gameObject);
            return root.transform;
        }

        public static void Load(string level)
        {
            foreach (GameObject go in scene) go.destroyed = true;
            scene.Clear();
            coroutines.Clear();
            Physics.contacts.Clear();
            pressed = null;
            GUI.pressedAt = null;
            GUI.drawn.Clear();
            Application.loadedLevelName = level;
            building = true;
            try { builders[level](); }
            finally { building = false; }
            foreach (GameObject go in scene.ToList()) AwakeTree(go, false);
            Say("scene loaded: " + level);
        }

        internal static void LoadAtFrameEnd(string level) => pendingLevel = level;

        internal static void Awake(MonoBehaviour script)
        {
            if (building || script.awoken) return;
            script.awoken = true;
            Invoke(script, "Awake", null);
        }

        internal static void AwakeTree(GameObject root, bool children = true)
        {
            if (!scene.Contains(root) || !root.activeInHierarchy) return;
            foreach (MonoBehaviour script in root.components.OfType<MonoBehaviour>().ToList()) Awake(script);
            if (children) foreach (Transform child in root.transform) AwakeTree(child.gameObject);
        }

        internal static void Destroy(GameObject go) => doomed.Add(go);

        static IEnumerable<MonoBehaviour> Scripts() =>
            scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

        internal static void Send(GameObject go, string message, object argument)
        {
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList()) Invoke(script, message, argument);
        }

        static object Invoke(MonoBehaviour script, string message, object argument)
        {
            Type type = script.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
                methods[(type, message)] = method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
            if (method is null || !script) return null;
            try { return method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e)
            {
                Say($"exception in {type.Name}.{message}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
                return null;
            }
        }

        public static void Frame()
        {
            // Each frame lasts a sixtieth of a second times timeScale, unlike Unity, which
            // measures the real time since the last frame.
            Time.deltaTime = Time.timeScale / 60f;
            Input.NextFrame();
            if (Input.GetMouseButtonDown(0)) GUI.pressedAt = GUI.Pointer;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                if (Invoke(script, "Start", null) is IEnumerator routine) StartCoroutine(script, routine);
            }
            // Sources that play on awake start once their object's scripts have had Awake and Start.
            foreach (AudioSource source in scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<AudioSource>()).Where(a => !a.awoken).ToList())
            {
                source.awoken = true;
                if (source.playOnAwake && source.enabled) source.Play();
            }
            // Physics moves once per frame by that step, and not at all at timeScale 0, whereas
            // Unity steps it in fixed intervals, possibly several per frame.
            if (Time.timeScale > 0) Physics.Step(Time.deltaTime);
            Touch();
            foreach (MonoBehaviour script in Scripts().Where(s => s.started)) Invoke(script, "Update", null);
            RunCoroutines();
            GUI.taken = false;
            GUI.repaint = false;
            if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0))
                foreach (MonoBehaviour script in Scripts()) Invoke(script, "OnGUI", null);
            GUI.drawn.Clear();
            GUI.repaint = true;
            foreach (MonoBehaviour script in Scripts()) Invoke(script, "OnGUI", null);
            foreach (GameObject go in doomed.ToList()) Remove(go);
            doomed.Clear();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform) Remove(child.gameObject);
            go.transform.SetParent(null);
            go.destroyed = true;
            scene.Remove(go);
        }

        static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            coroutines.Add((owner, routine, 0));
            Advance(coroutines.Count - 1);
        }

        static void RunCoroutines()
        {
            for (int i = coroutines.Count - 1; i >= 0; i--)
            {
                var (owner, routine, wait) = coroutines[i];
                if (!owner) coroutines.RemoveAt(i);
                else if ((wait -= Time.deltaTime) > 0) coroutines[i] = (owner, routine, wait);
                else Advance(i);
            }
        }

        static void Advance(int index)
        {
            var (owner, routine, _) = coroutines[index];
            if (routine.MoveNext()) coroutines[index] = (owner, routine, routine.Current is WaitForSeconds w ? w.seconds : 0);
            else coroutines.RemoveAt(index);
        }

        // A press reaches the collider under the pointer nearest the camera; the release goes to the same object.
        static void Touch()
        {
            if (Input.GetMouseButtonDown(0) && Camera.main is Camera camera)
            {
                float unit = 2 * camera.orthographicSize / Screen.height;
                Vector3 eye = camera.transform.position;
                var point = new Vector2(eye.x + (Input.mousePosition.x - Screen.width / 2f) * unit, eye.y + (Input.mousePosition.y - Screen.height / 2f) * unit);
                pressed = Physics.Colliders().Where(c => c.Contains(point)).OrderBy(c => c.transform.position.z).FirstOrDefault()?.gameObject;
                if (pressed) Send(pressed, "OnMouseDown", null);
            }
            if (Input.GetMouseButtonUp(0) && pressed)
            {
                Send(pressed, "OnMouseUp", null);
                pressed = null;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = 1 / 60f;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// These are plain fields that the host may set, unlike Unity's Screen.width and height,
        /// which are read-only.
        /// </summary>
        public static int width = 800, height = 480;
    }

    public static class Input
    {
        static bool held, heldBefore, down, up;
        /// <summary>
        /// mousePosition is a writable field here, unlike Unity's read-only property.
        /// </summary>
        public static Vector3 mousePosition;

        // The host's pointer: where it is and whether it is pressed, from the next frame on.
        public static void Pointer(float x, float y, bool pressed)
        {
            mousePosition = new Vector3(x, y, 0);
            held = pressed;
        }

        internal static void NextFrame()
        {
            down = held && !heldBefore;
            up = !held && heldBefore;
            heldBefore = held;
        }

        /// <summary>
        /// The button number is ignored, unlike Unity, which tells buttons 0, 1 and 2 apart.
        /// </summary>
        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButtonUp(int button) => up;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are ints kept in memory only and are lost when the host exits, unlike Unity,
        /// which saves them between runs.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) => Engine.LoadAtFrameEnd(name);
        /// <summary>
        /// Quit and OpenURL only print a line, unlike a Unity player, which closes or opens the
        /// link.
        /// </summary>
        public static void Quit() => Engine.Say("application quit");
        public static void OpenURL(string url) => Engine.Say("url opened: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Say("log: " + message);
    }
}
