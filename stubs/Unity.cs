// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), which
// cannot be had here: only the members the game's scripts call, plus the host's part, a scene of
// GameObjects and a player loop that runs Start, Update, coroutines and level loads as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Copies only the source's own components after its Transform, each as a shallow field
        /// copy. Unity also copies the child objects.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            var source = original.gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            foreach (var c in source.components.Skip(1))
                copy.Attach((Component)c.MemberwiseClone());
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            return copy.GetComponent<T>();
        }

        /// <summary>
        /// Takes a GameObject out of the scene at once and ignores any other object. Unity also
        /// removes a single component and waits until the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.SetActive(false);
                GameObject.scene.Remove(go);
            }
        }

        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.Active().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) PlayerLoop.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component => (T)Attach(Activator.CreateInstance<T>());

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            if (c is MonoBehaviour b) b.started = false;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => Active().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Active().FirstOrDefault(g => g.tag == tag);
        internal static List<GameObject> Active() => scene.Where(g => g.activeInHierarchy).ToList();

        /// <summary>
        /// Gives no error when no script has the method, unlike Unity's default, which logs one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) PlayerLoop.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => PlayerLoop.Start(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        public void SetParent(Transform p) => parent = p;
        /// <summary>
        /// Adds Euler angles. Unity instead turns the object about its local axes by composing
        /// rotations.
        /// </summary>
        public void Rotate(Vector3 eulers) => rotation.eulerAngles = rotation.eulerAngles + eulers;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    /// <summary>Holds Euler angles only; nothing here renders or composes rotations.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public class Collider : Component { }
    public class Rigidbody : Component { public bool isKinematic; }
    public class Light : Behaviour { }
    public class AudioClip : Object { }
    public class Material : Object { }

    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log($"{name} plays {clip?.name} at {volumeScale}");
            played.Add(clip);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

        public void SetBool(string name, bool value)
        {
            if (GetBool(name) != value) Debug.Log($"{this.name} animator: {name} = {value}");
            bools[name] = value;
        }
    }

    public class Animation : Behaviour
    {
        string playing;
        public bool IsPlaying(string animation) => playing == animation;

        public bool Play(string animation)
        {
            if (playing != animation) Debug.Log($"{name} plays animation {animation}");
            playing = animation;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Application
    {
        static readonly List<string> levels = new List<string>();
        static string pending;
        public static string loadedLevelName { get; private set; }
        /// <summary>
        /// Gives the order in which level names were first loaded, or -1 before any load. Unity
        /// gives the build list index.
        /// </summary>
        public static int loadedLevel => levels.IndexOf(loadedLevelName);
        public static void LoadLevel(int index) => LoadLevel(levels[index]);
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void Quit() => Debug.Log("Quit");

        public static void LoadLevel(string name)
        {
            Debug.Log("LoadLevel " + name);
            pending = name;
        }

        /// <summary>Runs a requested load: every object is destroyed, then the scene's event is raised.</summary>
        internal static void LoadPending()
        {
            if (pending == null) return;
            loadedLevelName = pending;
            pending = null;
            if (!levels.Contains(loadedLevelName)) levels.Add(loadedLevelName);
            GameObject.scene.Clear();
            PlayerLoop.routines.Clear();
            SceneManagement.SceneManager.Loaded(loadedLevelName);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time => (float)PlayerLoop.now;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        /// <summary>
        /// Held in memory for this run only; Unity keeps them on disk across runs.
        /// </summary>
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class AudioListener { public static float volume = 1; }
    public static class RenderSettings { public static Material skybox; }
    public static class Handheld { public static void Vibrate() => Debug.Log("Vibrate"); }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>
        /// Excludes max; Unity's float Range includes it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        internal static void LogError(object message) => Console.Error.WriteLine(message);
    }

    /// <summary>The host's part: runs frames of 1/50 s as the Unity player does.</summary>
    public static class PlayerLoop
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double wakeAt; }
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static double now;
        const float frameTime = 0.02f;

        public static void Run(float seconds)
        {
            // Every frame is a fixed 1/50 s, scaled by timeScale into Time.time. For example, 0.1
            // s runs as 5 frames and 1.46 s as 73. Unity's frames vary in length.
            for (int n = (int)Math.Round(seconds / frameTime); n > 0; n--) Frame();
        }

        static void Frame()
        {
            Application.LoadPending();
            now += frameTime * Time.timeScale;
            var behaviours = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours)
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            foreach (var b in behaviours)
                if (b.started && Live(b)) Call(b, "Update");
            foreach (var r in routines.ToList())
                if (routines.Contains(r) && now >= r.wakeAt - 1e-6) Step(r);
        }

        static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m?.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }

        internal static void Start(MonoBehaviour owner, IEnumerator body)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{owner.name}' is inactive!");
                return;
            }
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); more = false; }
            if (!more) routines.Remove(r);
            else r.wakeAt = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }
    public class Image : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Raised with the scene's name after a level load, so the host can build that scene.</summary>
        public static event Action<string> sceneLoaded;
        internal static void Loaded(string name) => sceneLoaded?.Invoke(name);
    }
}
