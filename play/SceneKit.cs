// The scene stand-in's tools (engine scenes are not written): each scene is built in code with
// the objects, prefabs, tags and inspector values its jobs need; every other inspector slot is
// filled by one rule (Fill), as a scene would hold it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityHost;
using Object = UnityEngine.Object;

namespace Play
{
    public static class SceneKit
    {
        static int placed;

        /// <summary>The prefabs made for the scene being built; Fill fills them too.</summary>
        internal static readonly List<GameObject> prefabs = new List<GameObject>();

        /// <summary>A scene object; roots not placed by the scene stand apart, so no colliders meet by chance.</summary>
        public static GameObject Obj(string name, Transform parent = null, params Type[] components)
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            else go.transform.position = new Vector3(1000f + 10f * placed++, 1000f, 0f);
            foreach (Type t in components) go.AddComponent(t);
            return go;
        }

        public static GameObject Obj(string name, Vector2 position, Transform parent = null, params Type[] components)
        {
            GameObject go = Obj(name, parent, components);
            if (parent == null) go.transform.position = position;
            else go.transform.localPosition = position;
            return go;
        }

        /// <summary>A prefab: an asset outside the scene, cloned by Instantiate.</summary>
        public static GameObject Prefab(string name, params Type[] components)
        {
            bool was = Runtime.BuildingAsset;
            Runtime.BuildingAsset = true;
            try
            {
                var go = new GameObject(name);
                foreach (Type t in components) go.AddComponent(t);
                prefabs.Add(go);
                return go;
            }
            finally
            {
                Runtime.BuildingAsset = was;
            }
        }

        /// <summary>A child of a prefab (or of any object), at a local position.</summary>
        public static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            bool was = Runtime.BuildingAsset;
            Runtime.BuildingAsset = IsAsset(parent);
            try
            {
                var go = new GameObject(name);
                go.transform.SetParent(parent.transform, false);
                foreach (Type t in components) go.AddComponent(t);
                return go;
            }
            finally
            {
                Runtime.BuildingAsset = was;
            }
        }

        static bool IsAsset(GameObject go)
        {
            return !Runtime.Roots.Contains(go.transform.root.gameObject);
        }

        public static T Add<T>(this GameObject go) where T : Component
        {
            return go.GetComponent<T>() ?? go.AddComponent<T>();
        }

        public static GameObject Tagged(this GameObject go, string tag)
        {
            go.tag = tag;
            return go;
        }

        public static GameObject Inactive(this GameObject go)
        {
            go.SetActive(false);
            return go;
        }

        public static GameObject At(this GameObject go, float x, float y)
        {
            go.transform.localPosition = new Vector3(x, y, 0f);
            return go;
        }

        /// <summary>A UI text under a parent.</summary>
        public static Text Label(string name, Transform parent, string text = "")
        {
            Text t = Obj(name, parent, typeof(Text)).GetComponent<Text>();
            t.text = text;
            return t;
        }

        /// <summary>A UI button whose inspector listener calls a method of a scene object.</summary>
        public static Button Button(string name, Transform parent, Object target, string method, object argument = null)
        {
            GameObject go = parent != null && IsAsset(parent.gameObject) ? Child(parent.gameObject, name, typeof(Image), typeof(Button)) : Obj(name, parent, typeof(Image), typeof(Button));
            Button b = go.GetComponent<Button>();
            if (target != null)
            {
                if (argument == null) b.onClick.AddPersistentListener(target, method);
                else b.onClick.AddPersistentListener(target, method, argument);
            }
            return b;
        }

        /// <summary>
        /// Leaves inspector slots of a component empty (None), as a scene leaves the ones that its
        /// code sets at run time; Fill passes them by.
        /// </summary>
        public static T Empty<T>(this T component, params string[] fields) where T : Component
        {
            foreach (string field in fields) empty.Add((component, field));
            return component;
        }

        static readonly HashSet<(Component, string)> empty = new HashSet<(Component, string)>();

        /// <summary>An inspector value of a field the scene can't name in code (a private [SerializeField] one).</summary>
        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static Sprite Sprite(string name) { return new Sprite(name); }

        public static Sprite[] Sprites(string name, int count)
        {
            return Enumerable.Range(0, count).Select(i => new Sprite(name + "_" + i)).ToArray();
        }

        public static AudioClip Clip(string name) { return new AudioClip(name); }

        // ---- the one rule for every other inspector slot ----

        /// <summary>
        /// Fills the inspector slots that the scene left empty (but those marked Empty), for the
        /// scene's objects and its prefabs: a null component field gets the component of that type
        /// on the object or its children, else the first in the scene, else a new child named
        /// after the field with that component; a null GameObject field gets the scene object of
        /// that name, else a new child named after the field; a missing sprite, clip, font or
        /// texture is a blank placeholder named after its field; a null array gets one default
        /// element; a null list is empty; a null string is "". Engine components that a script
        /// asks its object for (in its code, by GetComponent) are added, with a collider where it
        /// has mouse or trigger messages, as Unity needs one for those.
        /// </summary>
        public static void Fill()
        {
            var done = new HashSet<Component>();
            bool more = true;
            while (more)
            {
                more = false;
                var holders = new List<GameObject>(Runtime.AllObjects());
                foreach (GameObject prefab in prefabs) holders.AddRange(Runtime.Subtree(prefab));
                foreach (GameObject go in holders)
                {
                    foreach (Component c in go.GetComponents<Component>())
                    {
                        if (!(c is MonoBehaviour mb) || c.GetType().Assembly == typeof(Runtime).Assembly || !done.Add(c)) continue;
                        AddAskedComponents(mb);
                        FillFields(mb);
                        more = true;
                    }
                }
            }
            empty.Clear();
        }

        static void AddAskedComponents(MonoBehaviour mb)
        {
            foreach (Type t in AskedComponents(mb.GetType()))
            {
                if (mb.gameObject.GetComponent(t) != null) continue;
                if (typeof(Collider2D).IsAssignableFrom(t) && mb.gameObject.GetComponent<Collider2D>() != null) continue;
                mb.gameObject.AddComponent(t == typeof(Collider2D) ? typeof(BoxCollider2D) : t);
            }
        }

        static readonly Dictionary<Type, List<Type>> asked = new Dictionary<Type, List<Type>>();
        static readonly string[] colliderMessages = { "OnMouseDown", "OnMouseDrag", "OnMouseUp", "OnTriggerEnter2D", "OnTriggerStay2D", "OnTriggerExit2D" };

        /// <summary>The engine component types that a script's own code asks for with GetComponent.</summary>
        static List<Type> AskedComponents(Type script)
        {
            if (asked.TryGetValue(script, out List<Type> found)) return found;
            var set = new HashSet<Type>();
            Assembly engine = typeof(Runtime).Assembly;
            for (Type t = script; t != null && t.Assembly != engine; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (colliderMessages.Contains(m.Name)) set.Add(typeof(Collider2D));
                    foreach (Type asked in GetComponentCalls(m))
                        if (asked.Assembly == engine && typeof(Component).IsAssignableFrom(asked) && asked != typeof(Transform) && asked != typeof(RectTransform) && !asked.IsAbstract)
                            set.Add(asked);
                }
                foreach (Type nested in t.GetNestedTypes(BindingFlags.NonPublic))
                    foreach (MethodInfo m in nested.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        foreach (Type asked in GetComponentCalls(m))
                            if (asked.Assembly == engine && typeof(Component).IsAssignableFrom(asked) && asked != typeof(Transform) && asked != typeof(RectTransform) && !asked.IsAbstract)
                                set.Add(asked);
            }
            foreach (RequireComponent r in script.GetCustomAttributes<RequireComponent>(true)) set.Add(r.type);
            found = set.ToList();
            asked[script] = found;
            return found;
        }

        /// <summary>The types a method asks its own object for: this.GetComponent&lt;T&gt;(), gameObject.… or transform.….</summary>
        static IEnumerable<Type> GetComponentCalls(MethodInfo m)
        {
            byte[] il;
            try
            {
                il = m.GetMethodBody()?.GetILAsByteArray();
            }
            catch (Exception)
            {
                yield break;
            }
            if (il == null) yield break;
            for (int i = 1; i + 4 < il.Length; i++)
            {
                if (il[i] != 0x28 && il[i] != 0x6F) continue;
                MethodBase called = Resolve(m, BitConverter.ToInt32(il, i + 1));
                if (!(called is MethodInfo mi) || !mi.IsGenericMethod || (mi.Name != "GetComponent" && mi.Name != "GetComponentInChildren")) continue;
                bool onThis = il[i - 1] == 0x02;
                if (!onThis && i >= 6 && il[i - 6] == 0x02 && (il[i - 5] == 0x28 || il[i - 5] == 0x6F))
                {
                    MethodBase getter = Resolve(m, BitConverter.ToInt32(il, i - 4));
                    onThis = getter != null && (getter.Name == "get_gameObject" || getter.Name == "get_transform");
                }
                if (onThis) yield return mi.GetGenericArguments()[0];
            }
        }

        static MethodBase Resolve(MethodInfo m, int token)
        {
            int table = token >> 24;
            if (table != 0x2B && table != 0x0A && table != 0x06) return null;
            try
            {
                return m.Module.ResolveMethod(token);
            }
            catch (Exception)
            {
                return null;
            }
        }

        static void FillFields(MonoBehaviour mb)
        {
            for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Runtime.Serialized(f) || empty.Contains((mb, f.Name))) continue;
                    object value = f.GetValue(mb);
                    Type ft = f.FieldType;
                    if (ft == typeof(string))
                    {
                        if (value == null) f.SetValue(mb, "");
                    }
                    else if (ft.IsArray && IsSlot(ft.GetElementType()))
                    {
                        var array = (Array)value ?? Array.CreateInstance(ft.GetElementType(), 1);
                        for (int i = 0; i < array.Length; i++)
                            if (array.GetValue(i) as Object == null) array.SetValue(SlotValue(mb, ft.GetElementType(), f.Name + "_" + i), i);
                        f.SetValue(mb, array);
                    }
                    else if (ft.IsArray)
                    {
                        if (value == null) f.SetValue(mb, Array.CreateInstance(ft.GetElementType(), 1));
                    }
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        if (value == null) f.SetValue(mb, Activator.CreateInstance(ft));
                    }
                    else if (IsSlot(ft) && value as Object == null)
                    {
                        f.SetValue(mb, SlotValue(mb, ft, f.Name));
                    }
                }
            }
        }

        static bool IsSlot(Type t)
        {
            return typeof(Object).IsAssignableFrom(t);
        }

        static object SlotValue(MonoBehaviour mb, Type type, string field)
        {
            if (type == typeof(Sprite)) return new Sprite(field);
            if (type == typeof(AudioClip)) return new AudioClip(field);
            if (type == typeof(Font)) return new Font(field);
            if (type == typeof(Texture2D)) return new Texture2D(field);
            bool asset = IsAsset(mb.gameObject);
            if (type == typeof(GameObject))
            {
                if (!asset)
                    foreach (GameObject go in Runtime.AllObjects())
                        if (go.name == field) return go;
                return Child(mb.gameObject, field);
            }
            if (!typeof(Component).IsAssignableFrom(type)) return null;
            Component own = FindIn(mb.gameObject, type);
            if (own != null) return own;
            if (!asset)
                foreach (GameObject go in Runtime.AllObjects())
                {
                    Component c = go.GetComponent(type);
                    if (c != null) return c;
                }
            if (type.IsAbstract || type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) return null;
            if (type == typeof(Transform) || type == typeof(RectTransform)) return Child(mb.gameObject, field).transform;
            if (type == typeof(Collider2D)) type = typeof(BoxCollider2D);
            return Child(mb.gameObject, field, type).GetComponent(type);
        }

        static Component FindIn(GameObject go, Type type)
        {
            foreach (GameObject g in Runtime.Subtree(go))
            {
                Component c = g.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
    }
}
