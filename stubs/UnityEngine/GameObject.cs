// Stand-in for UnityEngine.GameObject: components, hierarchy, active state and tree cloning.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        private bool m_active = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool rect, bool inScene = true)
        {
            this.name = name;
            this.inScene = inScene;
            var tr = rect ? new RectTransform() : new Transform();
            tr.gameObject = this;
            components.Add(tr);
            if (inScene) Engine.roots.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy { get { return !destroyed && m_active && (transform.parent == null ? inScene : transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            // Only a first activation does anything: AwakeTree sends Awake and OnEnable to
            // components not yet awoken. Deactivating sends no OnDisable, and reactivating sends
            // no OnEnable, though Unity sends both.
            if (value && activeInHierarchy) AwakeTree();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform))
            {
                if (transform is RectTransform rt) return rt;
                var old = transform;
                var rect = new RectTransform { gameObject = this };
                rect.CopyFrom(old);
                components[0] = rect;
                return rect;
            }
            if (typeof(UI.Graphic).IsAssignableFrom(type)) AddComponent(typeof(RectTransform));
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (activeInHierarchy) c.AwakeOnce();
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
        /// <summary>
        /// Inactive descendants are searched too, while Unity's GetComponentInChildren skips
        /// components on inactive objects by default.
        /// </summary>
        public T GetComponentInChildren<T>() { return SelfAndDescendants().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null); }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        /// <summary>Finds an active object by name, a root first.</summary>
        public static GameObject Find(string name)
        {
            // Names are compared whole, so a name containing '/' is not followed as a hierarchy
            // path, as Unity's Find does.
            return Engine.roots.FirstOrDefault(r => r.name == name && r.activeInHierarchy)
                ?? Engine.roots.SelectMany(r => r.SelfAndDescendants()).FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return this;
            foreach (var child in transform.children.ToArray())
                foreach (var g in child.gameObject.SelfAndDescendants()) yield return g;
        }

        internal void AwakeTree()
        {
            foreach (var g in SelfAndDescendants().ToArray())
                if (g.activeInHierarchy)
                    foreach (var c in g.components.ToArray()) c.AwakeOnce();
        }

        internal void DestroyTree()
        {
            if (destroyed) return;
            var tr = transform;
            foreach (var child in tr.children.ToArray()) child.gameObject.DestroyTree();
            foreach (var c in components.ToArray().Reverse()) c.DestroyComponent(true);
            destroyed = true;
            if (tr.parent != null) tr.parent.children.Remove(tr);
            Engine.roots.Remove(this);
        }

        /// <summary>Clones a GameObject tree; fields that point inside the tree point at the copy.</summary>
        internal static GameObject CloneTree(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            var clone = CopyNode(original, null, map);
            clone.name = original.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Value is Component c) Remap(c, map);
            if (clone.activeInHierarchy) clone.AwakeTree();
            return clone;
        }

        private static GameObject CopyNode(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.transform is RectTransform, parent == null);
            go.m_active = src.m_active;
            go.layer = src.layer;
            go.tag = src.tag;
            map[src] = go;
            go.transform.CopyFrom(src.transform);
            map[src.transform] = go.transform;
            if (parent != null) go.transform.Attach(parent);
            foreach (var c in src.components.Skip(1))
            {
                var copy = (Component)c.CloneObject();
                copy.gameObject = go;
                copy.awoken = false;
                copy.started = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.children) CopyNode(child.gameObject, go.transform, map);
            return go;
        }

        private static void Remap(Component c, Dictionary<Object, Object> map)
        {
            // Only fields holding an Object or an array of Objects are pointed at the copies. A
            // List or a reference nested in another value keeps pointing into the original tree.
            for (var t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var repl)) f.SetValue(c, repl);
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                    {
                        var copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var r)) copy.SetValue(r, i);
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
