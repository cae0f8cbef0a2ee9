// Stand-in for the Unity engine (namespace UnityEngine): only the members the project's scripts call,
// plus what a host needs (see Host.cs for the player loop). Not Unity's code; written from its documented behaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using StbImageSharp;

namespace UnityEngine
{
    /// <summary>
    /// Object has no == or bool operator here, so unlike Unity a destroyed object or component
    /// still compares unequal to null.
    /// </summary>
    public class Object
    {
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>
        /// Only GameObjects can be copied: Host.Clone throws NotSupportedException for anything
        /// else, while Unity also instantiates a component (copying its GameObject) or another
        /// asset.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            return Host.Clone(original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Host.Clone(original);
        }

        /// <summary>Removes obj at the end of the current frame (at once when called outside a frame).</summary>
        public static void Destroy(Object obj)
        {
            Host.Destroy(obj, 0f);
        }

        /// <summary>Removes obj after t seconds of Host time.</summary>
        public static void Destroy(Object obj, float t)
        {
            Host.Destroy(obj, t);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<GameObject> children = new List<GameObject>();
        internal GameObject parentObject;
        internal bool inScene;
        internal bool active = true;

        /// <summary>Joins the scene, active, with a Transform.</summary>
        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            components.Add(new Transform { owner = this });
            Host.AddToScene(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return inScene && active && (parentObject == null || parentObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is called here, unlike Unity; deactivating only clears the
            // flag.
            active = value;
            if (value)
                Host.Wake(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour mb)
                Host.Awake(mb);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return default(T);
        }

        /// <summary>Depth first over this object and its children, active objects only unless includeInactive (as Unity does).</summary>
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy)
                return default(T);
            T found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (GameObject child in children)
            {
                found = child.GetComponentInChildren<T>(includeInactive);
                if (found != null)
                    return found;
            }
            return default(T);
        }

        /// <summary>The first active scene object with this name.</summary>
        public static GameObject Find(string name)
        {
            // Matches the whole name only, where Unity also takes a slash-separated path.
            foreach (GameObject go in Host.sceneObjects)
                if (go.name == name && go.activeInHierarchy)
                    return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return owner.GetComponentInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, destroyed;

        /// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Host.StartCoroutine(this, routine);
        }

        /// <summary>Calls the (possibly private) method methodName after time seconds of Host time.</summary>
        public void Invoke(string methodName, float time)
        {
            Host.AddTimer(time, this, () => Host.Call(this, methodName, true));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
    }

    public class AsyncOperation
    {
        public virtual bool isDone { get { return true; } }
    }

    public class Transform : Component
    {
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return owner.parentObject == null ? null : owner.parentObject.transform; }
            set { Host.SetParent(owner, value == null ? null : value.gameObject); }
        }

        public int childCount { get { return owner.children.Count; } }
        public Transform GetChild(int index) { return owner.children[index].transform; }

        /// <summary>The direct child with this name, active or not.</summary>
        public Transform Find(string childName)
        {
            // A slash-separated path is not followed here, unlike Unity's Transform.Find.
            foreach (GameObject child in owner.children)
                if (child.name == childName)
                    return child.transform;
            return null;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public static class Application
    {
        static string cachePath;

        /// <summary>Defaults to a created folder under the system temp dir; the host may set it.</summary>
        public static string temporaryCachePath
        {
            get
            {
                if (cachePath == null)
                    cachePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "UnityStandInCache")).FullName;
                return cachePath;
            }
            set { cachePath = value; }
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object asset;
            return assets.TryGetValue(path, out asset) ? asset : null;
        }

        /// <summary>Host: makes Load(name) return asset (a GameObject becomes a prefab asset).</summary>
        public static void Register(string name, Object asset)
        {
            if (asset is GameObject go)
                Host.MakeAsset(go);
            assets[name] = asset;
        }
    }

    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>Decodes a PNG/JPEG picture and takes its size; false on bad data.</summary>
        public bool LoadImage(byte[] data)
        {
            try
            {
                ImageResult image = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha);
                width = image.Width;
                height = image.Height;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process, where Unity saves them to disk.
        /// </summary>
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value) { values[key] = value; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
    }

    public static class Input
    {
        /// <summary>True during the one frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.keysDown.Contains(key);
        }
    }

    public sealed class ParticleSystem : Component
    {
        float duration = 5f;

        public bool isPlaying { get; private set; }
        public MainModule main { get { return new MainModule(this); } }
        /// <summary>
        /// Play only sets isPlaying, which never turns false again; nothing is emitted or timed.
        /// </summary>
        public void Play() { isPlaying = true; }

        public sealed class MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public float duration { get { return system.duration; } set { system.duration = value; } }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace AOT
{
    /// <summary>Stand-in for Unity's marker of native-callable static methods (no effect here).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}
