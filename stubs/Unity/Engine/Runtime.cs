// Stand-in for the Unity engine's player loop: the host side of the engine stand-in. It keeps the
// scene's objects, runs the frames (Start, trigger messages, mouse messages, Update, coroutines,
// Invoke, destruction, scene loads) and calls the game's messages by name, whatever their access,
// as Unity does. The start (play/) builds the scenes and drives the pointer through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace UnityHost
{
    public enum MouseAction { None, Down, Drag, Up }

    public static class Runtime
    {
        /// <summary>
        /// Each Step advances Time by this fixed 0.05 s times TimeScale, unlike Unity, where
        /// Time.deltaTime follows the real length of each frame.
        /// </summary>
        public const float FrameStep = 0.05f;

        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<float, Object>> timedDestroys = new List<KeyValuePair<float, Object>>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static string pendingScene;
        static bool suppressLifecycle;

        /// <summary>While true, new GameObjects are assets (prefabs): outside the scene, never active.</summary>
        public static bool BuildingAsset;

        /// <summary>Builds the named scene's objects; set by the start. Returns false for an unknown scene.</summary>
        public static Func<string, bool> SceneBuilder;

        /// <summary>Where Debug.Log and the engine's messages go.</summary>
        public static TextWriter Log = Console.Out;

        /// <summary>Exceptions thrown by game code, as Unity's console would show them.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static string ActiveScene = "";
        public static int FrameCount;
        public static float Time;
        public static float TimeScale = 1f;

        public static MouseAction Mouse;
        public static GameObject MouseTarget;
        public static Vector3 MousePosition;
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();

        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
        }

        /// <summary>Clears the scene and the engine's state; PlayerPrefs and settings stay.</summary>
        public static void Reset()
        {
            roots.Clear();
            destroyQueue.Clear();
            timedDestroys.Clear();
            invokes.Clear();
            touching = new HashSet<(Collider2D, Collider2D)>();
            pendingScene = null;
            Errors.Clear();
            ActiveScene = "";
            FrameCount = 0;
            Time = 0f;
            TimeScale = 1f;
            Mouse = MouseAction.None;
            MouseTarget = null;
            KeysDown.Clear();
            BuildingAsset = false;
            SceneManager.ClearHandlers();
        }

        public static void Print(string line)
        {
            Log.WriteLine(line);
        }

        public static void ReportError(Exception e, string where)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Errors.Add(e);
            Print("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message);
            string trace = e.StackTrace;
            // Only the first three lines of the stack trace are printed, unlike Unity's console,
            // which keeps the whole trace.
            if (trace != null)
                foreach (string frame in trace.Split('\n').Take(3)) Print("  " + frame.Trim());
        }

        // ---- scene objects ----

        internal static void AddRoot(GameObject go)
        {
            if (!roots.Contains(go)) roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            roots.Remove(go);
        }

        internal static int RootIndex(GameObject go)
        {
            return roots.IndexOf(go);
        }

        public static IReadOnlyList<GameObject> Roots { get { return roots; } }

        /// <summary>Every object of the scene, active or not, parents before children.</summary>
        public static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject root in roots.ToArray())
                foreach (GameObject go in Subtree(root))
                    yield return go;
        }

        public static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject g in Subtree(child.gameObject))
                    yield return g;
        }

        public static string PathOf(GameObject go)
        {
            Transform p = go.transform.parent;
            return p == null ? go.name : PathOf(p.gameObject) + "/" + go.name;
        }

        internal static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string trimmed = name.TrimStart('/');
                int cut = trimmed.IndexOf('/');
                string first = cut < 0 ? trimmed : trimmed.Substring(0, cut);
                foreach (GameObject go in AllObjects())
                {
                    if (go.name != first || !go.activeInHierarchy) continue;
                    if (cut < 0) return go;
                    Transform t = go.transform.Find(trimmed.Substring(cut + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in AllObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        // ---- lifecycle ----

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static MethodInfo MethodOf(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
            {
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidate.Name == name && (m == null || candidate.GetParameters().Length < m.GetParameters().Length))
                        m = candidate;
            }
            methods[(type, name)] = m;
            return m;
        }

        /// <summary>Calls a message by name, as Unity does; an exception is logged, as Unity's console would.</summary>
        public static object Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo m = MethodOf(mb.GetType(), message);
            if (m == null) return null;
            try
            {
                object[] pass = m.GetParameters().Length == 0 ? null : args;
                object result = m.Invoke(mb, pass);
                if (result is IEnumerator routine) return mb.StartCoroutine(routine);
                return result;
            }
            catch (Exception e)
            {
                ReportError(e, mb.GetType().Name + "." + message);
                return null;
            }
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            mb.awoken = true;
            Send(mb, "Awake");
        }

        static void Enable(MonoBehaviour mb)
        {
            if (mb.onEnabled || mb.destroyed) return;
            mb.onEnabled = true;
            Send(mb, "OnEnable");
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.onEnabled) return;
            mb.onEnabled = false;
            Send(mb, "OnDisable");
        }

        internal static void ComponentAdded(Component c)
        {
            if (suppressLifecycle || !(c is MonoBehaviour mb) || !c.gameObject.activeInHierarchy) return;
            Awake(mb);
            if (mb.enabled && c.gameObject.activeInHierarchy) Enable(mb);
        }

        internal static void Activated(GameObject go)
        {
            if (suppressLifecycle) return;
            foreach (MonoBehaviour mb in Behaviours(go, true))
            {
                if (!mb.gameObject.activeInHierarchy) continue;
                Awake(mb);
                if (mb.enabled && mb.gameObject.activeInHierarchy) Enable(mb);
            }
        }

        internal static void Deactivated(GameObject go)
        {
            foreach (MonoBehaviour mb in Behaviours(go, false))
            {
                if (mb.gameObject.activeInHierarchy) continue;
                mb.StopAllCoroutines();
                Disable(mb);
            }
        }

        internal static void EnabledChanged(MonoBehaviour mb, bool value)
        {
            if (suppressLifecycle || !mb.gameObject.activeInHierarchy) return;
            if (value)
            {
                Awake(mb);
                Enable(mb);
            }
            else
            {
                Disable(mb);
            }
        }

        static List<MonoBehaviour> Behaviours(GameObject go, bool activeOnly)
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject g in Subtree(go))
            {
                if (activeOnly && !g.activeSelf) continue;
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
            }
            return list;
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject root in roots.ToArray()) CollectActive(root, list);
            return list;
        }

        static void CollectActive(GameObject go, List<MonoBehaviour> list)
        {
            if (!go.activeSelf || go.destroyed) return;
            foreach (Component c in go.components)
                if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed) list.Add(mb);
            foreach (Transform child in go.transform.children.ToArray()) CollectActive(child.gameObject, list);
        }

        // ---- destruction ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (delay > 0f) timedDestroys.Add(new KeyValuePair<float, Object>(Time + delay, obj));
            else if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivated(go);
                foreach (MonoBehaviour mb in Behaviours(go, false))
                {
                    mb.StopAllCoroutines();
                    if (mb.awoken) Send(mb, "OnDestroy");
                }
                if (go.transform.parentValue != null) go.transform.parentValue.children.Remove(go.transform);
                else roots.Remove(go);
                foreach (GameObject g in Subtree(go))
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                }
            }
            else if (obj is Component c)
            {
                if (c is Transform) return;
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                    Disable(mb);
                    if (mb.awoken) Send(mb, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        // ---- Instantiate ----

        internal static GameObject Clone(GameObject source, Transform parent, Vector3? position)
        {
            var map = new Dictionary<Object, Object>();
            bool asset = BuildingAsset;
            BuildingAsset = false;
            suppressLifecycle = true;
            GameObject clone;
            try
            {
                clone = CloneTree(source, map);
                clone.name = source.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                    if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
                if (parent != null) clone.transform.SetParent(parent, false);
                if (position.HasValue) clone.transform.position = position.Value;
            }
            finally
            {
                suppressLifecycle = false;
                BuildingAsset = asset;
            }
            if (asset)
            {
                roots.Remove(clone);
                foreach (GameObject g in Subtree(clone)) g.isAsset = true;
            }
            else if (clone.activeInHierarchy)
            {
                Activated(clone);
            }
            return clone;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name);
            go.tag = source.tag;
            go.layer = source.layer;
            go.activeSelfValue = source.activeSelfValue;
            map[source] = go;
            map[source.transform] = go.transform;
            Transform from = source.transform, to = go.transform;
            to.localPosition = from.localPosition;
            to.localScale = from.localScale;
            to.eulerAngles = from.eulerAngles;
            ((RectTransform)to).sizeDelta = ((RectTransform)from).sizeDelta;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = go;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in from.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                roots.Remove(childCopy);
                childCopy.transform.parentValue = to;
                to.children.Add(childCopy.transform);
            }
            return go;
        }

        static readonly Assembly engineAssembly = typeof(Runtime).Assembly;

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                if (t == typeof(MonoBehaviour)) continue;
                bool engineType = t.Assembly == engineAssembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    if (!engineType && !Serialized(f)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        /// <summary>The fields that Unity's inspector serializes: public ones and [SerializeField] ones.</summary>
        public static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            if (value is UnityEventBase ev) return ev.CloneWith(target => (Object)Remap(target, map));
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // A dictionary field is copied shallowly, with its keys and values not remapped to the
            // clone; Unity does not serialize dictionaries, so its Instantiate leaves such a field
            // as the field initializer or constructor makes it.
            if (value is IDictionary dict)
            {
                var copy = (IDictionary)Activator.CreateInstance(value.GetType());
                foreach (DictionaryEntry e in dict) copy[e.Key] = e.Value;
                return copy;
            }
            return value;
        }

        // ---- scene loading ----

        internal static void RequestScene(string name)
        {
            pendingScene = name;
        }

        /// <summary>Unloads the scene (keeping DontDestroyOnLoad objects) and builds the named one.</summary>
        public static void LoadScene(string name)
        {
            pendingScene = null;
            foreach (GameObject root in roots.ToArray())
                if (!root.keepOnLoad) DestroyNow(root);
            destroyQueue.RemoveAll(o => o.destroyed);
            touching.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed);
            string previous = ActiveScene;
            ActiveScene = name;
            var before = new HashSet<GameObject>(roots);
            suppressLifecycle = true;
            bool known;
            try
            {
                known = SceneBuilder != null && SceneBuilder(name);
            }
            finally
            {
                suppressLifecycle = false;
            }
            if (!known) Print("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            foreach (GameObject root in roots.ToArray())
                if (!before.Contains(root) && root.activeInHierarchy) Activated(root);
            SceneManager.RaiseActiveSceneChanged(previous, name);
        }

        // ---- frames ----

        public static void Step()
        {
            FrameCount++;
            Time += FrameStep * TimeScale;

            foreach (MonoBehaviour mb in ActiveBehaviours())
            {
                if (mb.started || !mb.isActiveAndEnabled || mb.destroyed) continue;
                mb.started = true;
                Send(mb, "Start");
            }

            Triggers();
            MouseMessages();

            foreach (MonoBehaviour mb in ActiveBehaviours())
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Send(mb, "Update");

            foreach (GameObject go in AllObjects().ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed) mb.ResumeCoroutines();

            foreach (Invocation inv in invokes.ToArray())
            {
                if (inv.at > Time) continue;
                invokes.Remove(inv);
                if (!inv.owner.destroyed) Send(inv.owner, inv.method);
            }

            foreach (MonoBehaviour mb in ActiveBehaviours())
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Send(mb, "LateUpdate");

            foreach (KeyValuePair<float, Object> timed in timedDestroys.ToArray())
            {
                if (timed.Key > Time) continue;
                timedDestroys.Remove(timed);
                ScheduleDestroy(timed.Value, 0f);
            }
            while (destroyQueue.Count > 0)
            {
                Object obj = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (obj is GameObject dying && !dying.destroyed) LeaveContacts(dying);
                DestroyNow(obj);
            }

            if (Mouse == MouseAction.Up) MouseTarget = null;
            Mouse = MouseAction.None;
            KeysDown.Clear();
            if (pendingScene != null) LoadScene(pendingScene);
            PlayerPrefs.FlushIfDirty();
        }

        /// <summary>The application goes to the background (true) or comes back (false): OnApplicationPause.</summary>
        public static void ApplicationPause(bool paused)
        {
            foreach (MonoBehaviour mb in ActiveBehaviours()) Send(mb, "OnApplicationPause", paused);
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameStep - 1e-4);
            for (int i = 0; i < frames; i++) Step();
        }

        static void MouseMessages()
        {
            if (Mouse == MouseAction.None || MouseTarget == null || MouseTarget.destroyed) return;
            if (!MouseTarget.activeInHierarchy && Mouse != MouseAction.Up) return;
            string message = Mouse == MouseAction.Down ? "OnMouseDown" : Mouse == MouseAction.Drag ? "OnMouseDrag" : "OnMouseUp";
            foreach (Component c in MouseTarget.components.ToArray())
                if (c is MonoBehaviour mb && mb.isActiveAndEnabled && !mb.destroyed) Send(mb, message);
        }

        // ---- triggers ----

        static void Triggers()
        {
            // Overlap is tested only on the colliders' world rectangles, with touching edges
            // counting, and it covers any two enabled Collider2D on different objects, whether or
            // not either is a trigger or has a Rigidbody2D. Unity's 2D physics tests the real
            // shapes and sends trigger messages only when one collider is a trigger and a
            // Rigidbody2D is involved.
            var colliders = new List<(Collider2D c, Rect r)>();
            // Contacts are checked once per Step, before Update, unlike Unity, which checks them
            // in its fixed-timestep physics update.
            foreach (GameObject go in AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (c is Collider2D col && col.enabled && !col.destroyed) colliders.Add((col, col.WorldRect()));
            }
            colliders.Sort((a, b) => a.r.xMin.CompareTo(b.r.xMin));
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                Rect a = colliders[i].r;
                for (int j = i + 1; j < colliders.Count && colliders[j].r.xMin <= a.xMax; j++)
                {
                    Rect b = colliders[j].r;
                    if (colliders[i].c.gameObject == colliders[j].c.gameObject) continue;
                    if (b.yMin > a.yMax || a.yMin > b.yMax) continue;
                    Collider2D x = colliders[i].c, y = colliders[j].c;
                    now.Add(x.id < y.id ? (x, y) : (y, x));
                }
            }
            var previous = touching;
            touching = now;
            foreach ((Collider2D, Collider2D) pair in previous)
                if (!now.Contains(pair)) Message(pair, "OnTriggerExit2D");
            foreach ((Collider2D, Collider2D) pair in now)
                Message(pair, previous.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
        }

        /// <summary>
        /// A destroyed object's colliders leave their contacts at once, as Unity's 2D physics does
        /// (Physics2D.callbacksOnDisable): each collider still touching gets OnTriggerExit2D while
        /// the destroyed object is still whole.
        /// </summary>
        static void LeaveContacts(GameObject go)
        {
            var dying = new HashSet<GameObject>(Subtree(go));
            foreach ((Collider2D, Collider2D) pair in touching.ToArray())
            {
                bool first = dying.Contains(pair.Item1.gameObject), second = dying.Contains(pair.Item2.gameObject);
                if (!first && !second) continue;
                touching.Remove(pair);
                if (!first) Deliver(pair.Item1, pair.Item2, "OnTriggerExit2D");
                if (!second) Deliver(pair.Item2, pair.Item1, "OnTriggerExit2D");
            }
        }

        static void Message((Collider2D, Collider2D) pair, string message)
        {
            Deliver(pair.Item1, pair.Item2, message);
            Deliver(pair.Item2, pair.Item1, message);
        }

        static void Deliver(Collider2D to, Collider2D other, string message)
        {
            if (to.destroyed || !to.gameObject.activeInHierarchy) return;
            foreach (Component c in to.gameObject.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && to.gameObject.activeInHierarchy) Send(mb, message, other);
        }

        // ---- Invoke ----

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new Invocation { owner = owner, method = method, at = Time + delay });
        }
    }
}
