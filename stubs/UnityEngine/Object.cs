// Stand-in for UnityEngine.Object: names, destroyed state, Instantiate, Find and Destroy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>Copies the object; engine types with own data (pixels, properties) deepen the copy.</summary>
        internal virtual Object CloneObject() { return (Object)MemberwiseClone(); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var clone = Instantiate(original);
            var go = clone as GameObject ?? (clone as Component)?.gameObject;
            if (go != null) go.transform.SetParent(parent, false);
            return clone;
        }
        public static Object Instantiate(Object original)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return GameObject.CloneTree(go);
            if (original is Component c) return GameObject.CloneTree(c.gameObject).GetComponent(c.GetType());
            var copy = original.CloneObject();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c) c.DestroyComponent();
            else obj.destroyed = true;
        }
        public static void DestroyImmediate(Object obj) { Destroy(obj); }
        public static void DontDestroyOnLoad(Object target) { }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.AllComponents().Where(c => c.gameObject.activeInHierarchy).OfType<T>()
                .Concat(Engine.roots.SelectMany(r => r.SelfAndDescendants()).Where(g => g.activeInHierarchy).OfType<T>()).ToArray();
        }

        /// <summary>Runs a Unity message (Awake, Start, Update...) declared on the type or a base type.</summary>
        internal object SendMessageNow(string method)
        {
            for (var t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    try { return m.Invoke(this, null); }
                    catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
                }
            }
            return null;
        }
    }
}
