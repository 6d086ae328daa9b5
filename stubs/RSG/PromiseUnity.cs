// Stand-in for the game's RSG.PromiseUnity and PromiseExtensions: a promise resolved with a Unity object, and typed callbacks on it.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace RSG
{
    public class PromiseUnity : Promise
    {
        public Object Value { get; private set; }

        public void Resolve(Object value)
        {
            Value = value;
            Resolve();
        }
    }

    public static class PromiseExtensions
    {
        public static PromiseUnity ToTexture2D(this PromiseUnity promise, Action<Texture2D> callback) { return On(promise, callback); }
        public static PromiseUnity ToGameObject(this PromiseUnity promise, Action<GameObject> callback) { return On(promise, callback); }
        public static PromiseUnity ToTransform(this PromiseUnity promise, Action<Transform> callback) { return On(promise, callback); }
        public static PromiseUnity ToLuaBehaviour(this PromiseUnity promise, Action<LuaBehaviour> callback) { return On(promise, callback); }

        /// <summary>Calls back with a copy of the resolved GameObject placed under the parent.</summary>
        public static PromiseUnity ToGameObjectInstantiate(this PromiseUnity promise, Action<GameObject> callback, Transform parent)
        {
            return On<GameObject>(promise, go => callback(go ? Object.Instantiate(go, parent) : null));
        }

        /// <summary>Calls back once resolved (now if it already is) with the value as T; a GameObject value gives its T component.</summary>
        private static PromiseUnity On<T>(PromiseUnity promise, Action<T> callback) where T : Object
        {
            promise.Handle(() =>
            {
                var value = promise.Value as T;
                if (value == null && promise.Value is GameObject go && typeof(Component).IsAssignableFrom(typeof(T))) value = go.GetComponent(typeof(T)) as T;
                callback(value);
            });
            return promise;
        }
    }
}
