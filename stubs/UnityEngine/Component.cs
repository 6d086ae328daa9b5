// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: lifecycle messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject m_gameObject;
        internal bool awoken, started;

        public GameObject gameObject { get { return m_gameObject; } internal set { m_gameObject = value; } }
        /// <summary>A component's name is its GameObject's name.</summary>
        public override string name { get { return m_gameObject != null ? m_gameObject.name : base.name; } set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; } }
        public Transform transform { get { return m_gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        internal void AwakeOnce()
        {
            if (awoken || destroyed) return;
            awoken = true;
            if (this is MonoBehaviour) SendMessageNow("Awake");
            if (this is Behaviour b && b.enabled && this is MonoBehaviour) SendMessageNow("OnEnable");
        }

        internal void DestroyComponent(bool withObject = false)
        {
            if (destroyed) return;
            if (this is Transform && !withObject) return;
            if (this is MonoBehaviour && awoken) SendMessageNow("OnDestroy");
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public partial class Behaviour : Component
    {
        private bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour && awoken && gameObject.activeInHierarchy) SendMessageNow(value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return enabled && gameObject && gameObject.activeInHierarchy; } }
    }

    public partial class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// On an inactive object, the coroutine ends quietly on its first step, while Unity refuses
        /// to start it and logs an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            Engine.coroutines.Add(co);
            co.MoveNext();
            return co;
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    /// <summary>A running coroutine: nested IEnumerators run as a stack; yielded values wait as in Unity.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object waitingOn;
        private float resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        private bool Waiting()
        {
            switch (waitingOn)
            {
                case WaitForSeconds _: return Time.time < resumeAt;
                case Coroutine c: return !c.done;
                case CustomYieldInstruction y: return y.keepWaiting;
                // Any other value, null included, resumes on the next Engine.Step, so yield
                // instructions other than these three are not waited on as Unity waits on them.
                default: return false;
            }
        }

        /// <summary>Runs the coroutine up to its next wait; returns false once it has finished.</summary>
        internal bool MoveNext()
        {
            if (done || !owner || !owner.gameObject.activeInHierarchy) { done = true; return false; }
            if (Waiting()) return true;
            waitingOn = null;
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return false; }
                if (!more) { stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitingOn = y;
                if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                return true;
            }
            done = true;
            return false;
        }
    }
}
