// Stand-in for the Unity engine: the scene and the player loop, driven by a host (the Player or the tests)
// instead of Unity's own runtime. Time is the host's: Step(seconds) runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Host
    {
        sealed class Timer
        {
            public float due;
            public MonoBehaviour owner;
            public Action run;
        }

        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> endOfFrame = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static bool inFrame;

        /// <summary>Seconds of simulated time since Reset.</summary>
        public static float Time { get; private set; }

        /// <summary>Every live scene object (active or not, roots and children), in creation order.</summary>
        public static IReadOnlyList<GameObject> SceneObjects { get { return sceneObjects.ToArray(); } }

        /// <summary>Input.GetKeyDown(key) is true during the next Step only.</summary>
        public static void PressKey(KeyCode key)
        {
            keysNext.Add(key);
        }

        /// <summary>Runs one frame: timers (Invoke, delayed Destroy), Start, Update, coroutines, end-of-frame Destroys.</summary>
        public static void Step(float seconds)
        {
            inFrame = true;
            frame++;
            Time += seconds;
            keysDown = keysNext;
            keysNext = new HashSet<KeyCode>();

            foreach (Timer t in timers.Where(t => t.due <= Time).OrderBy(t => t.due).ToList())
            {
                timers.Remove(t);
                if (t.owner == null || !t.owner.destroyed)
                    Guard(t.run);
            }

            foreach (MonoBehaviour mb in LiveBehaviours())
                if (!mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    // The returned value is dropped, so a Start written as an IEnumerator never
                    // runs its body here, where Unity would start it as a coroutine.
                    Call(mb, "Start", false);
                }

            foreach (MonoBehaviour mb in LiveBehaviours())
                if (mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy)
                    Call(mb, "Update", false);

            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(co);
                    continue;
                }
                // Any yielded value but a pending AsyncOperation waits just one frame: a nested
                // IEnumerator or Coroutine is not run or waited for, as Unity would do.
                if (co.frame == frame || (co.routine.Current is AsyncOperation op && !op.isDone))
                    continue;
                if (!Resume(co))
                    coroutines.Remove(co);
            }

            foreach (Object obj in endOfFrame.ToArray())
                DestroyNow(obj);
            endOfFrame.Clear();
            keysDown.Clear();
            inFrame = false;
        }

        /// <summary>Forgets every scene object, asset, Resources entry, timer, coroutine, PlayerPrefs value and key; Time = 0.</summary>
        public static void Reset()
        {
            foreach (GameObject go in sceneObjects)
                go.inScene = false;
            sceneObjects.Clear();
            Resources.assets.Clear();
            PlayerPrefs.values.Clear();
            timers.Clear();
            coroutines.Clear();
            endOfFrame.Clear();
            keysDown.Clear();
            keysNext.Clear();
            Time = 0f;
            frame = 0;
        }

        /// <summary>Takes go and its hierarchy out of the scene: a prefab asset that Instantiate copies.</summary>
        public static void MakeAsset(GameObject go)
        {
            if (go.parentObject != null && go.parentObject.inScene)
                SetParent(go, null);
            LeaveScene(go);
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in sceneObjects)
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb && mb.awoken)
                        list.Add(mb);
            return list;
        }

        static void LeaveScene(GameObject go)
        {
            go.inScene = false;
            sceneObjects.Remove(go);
            foreach (GameObject child in go.children)
                LeaveScene(child);
        }

        internal static void AddToScene(GameObject go)
        {
            go.inScene = true;
            sceneObjects.Add(go);
        }

        internal static void SetParent(GameObject go, GameObject parent)
        {
            if (go.parentObject != null)
                go.parentObject.children.Remove(go);
            go.parentObject = parent;
            if (parent != null)
                parent.children.Add(go);
            Wake(go);
        }

        /// <summary>Awake on every not yet awoken behaviour of go's hierarchy that is now active in the scene.</summary>
        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.awoken)
                    Awake(mb);
            foreach (GameObject child in go.children.ToArray())
                Wake(child);
        }

        internal static void Awake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, "Awake", false);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            if (Resume(co))
                coroutines.Add(co);
            return co;
        }

        static bool Resume(Coroutine co)
        {
            co.frame = frame;
            bool more = false;
            Guard(() => more = co.routine.MoveNext());
            return more;
        }

        internal static void AddTimer(float delay, MonoBehaviour owner, Action run)
        {
            timers.Add(new Timer { due = Time + delay, owner = owner, run = run });
        }

        internal static void Call(MonoBehaviour mb, string name, bool mustExist)
        {
            Type type = mb.GetType();
            MethodInfo method;
            if (!methods.TryGetValue((type, name), out method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, name)] = method;
            }
            if (method == null)
            {
                if (mustExist)
                    Console.Error.WriteLine("Trying to Invoke method: " + type.Name + "." + name + " couldn't be called.");
                return;
            }
            Guard(() => method.Invoke(mb, null));
        }

        /// <summary>As Unity: an exception in a script is logged and the loop goes on.</summary>
        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (delay > 0f)
                AddTimer(delay, null, () => DestroyNow(obj));
            else if (inFrame)
                endOfFrame.Add(obj);
            else
                DestroyNow(obj);
        }

        /// <summary>
        /// No OnDestroy or OnDisable is called on destroyed behaviours, unlike Unity; they are only
        /// flagged so that timers, Start, Update and coroutines skip them.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj is Component c)
            {
                c.owner.components.Remove(c);
                if (c is MonoBehaviour mb)
                    mb.destroyed = true;
                return;
            }
            GameObject go = obj as GameObject;
            if (go == null)
                return;
            if (go.parentObject != null)
                go.parentObject.children.Remove(go);
            go.parentObject = null;
            MarkDestroyed(go);
            LeaveScene(go);
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (Component c in go.components)
                if (c is MonoBehaviour mb)
                    mb.destroyed = true;
            foreach (GameObject child in go.children)
                MarkDestroyed(child);
        }

        /// <summary>Copies a GameObject's hierarchy and components into the scene (references inside it remapped).</summary>
        internal static Object Clone(Object original)
        {
            GameObject source = original as GameObject;
            if (source == null)
                throw new NotSupportedException("The stand-in instantiates GameObjects only.");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, map);
            Wake(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject source, GameObject parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.active = source.activeSelf;
            copy.parentObject = parent;
            if (parent != null)
                parent.children.Add(copy);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
                if (!(c is Transform))
                {
                    Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                    made.owner = copy;
                    copy.components.Add(made);
                    map[c] = made;
                }
            foreach (GameObject child in source.children)
                CopyTree(child, copy, map);
            return copy;
        }

        /// <summary>
        /// Every instance field, private and non-serialized ones too, is copied by reference, so
        /// arrays, lists and other plain objects are shared with the original; Unity copies only
        /// serialized fields and gives the clone its own copies, and keeps a UnityEvent's
        /// inspector-set listeners, which the new empty event here drops.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    Object mapped;
                    if (value is Delegate)
                        value = null; // runtime subscribers are not copied
                    else if (value is UnityEventBase)
                        value = Activator.CreateInstance(value.GetType()); // runtime listeners are not copied
                    else if (value is Object o && map.TryGetValue(o, out mapped))
                        value = mapped;
                    f.SetValue(to, value);
                }
        }
    }
}
