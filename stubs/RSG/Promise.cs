// Stand-in for RSG promises (C-Sharp-Promise): a promise is resolved or rejected once and runs its handlers then.
using System;
using System.Collections.Generic;

namespace RSG
{
    public enum PromiseState { Pending, Rejected, Resolved }

    public interface IPromise
    {
        IPromise Then(Action onResolved);
        IPromise Catch(Action<Exception> onRejected);
    }

    public class Promise : IPromise
    {
        private readonly List<Action> resolveHandlers = new List<Action>();
        private readonly List<Action<Exception>> rejectHandlers = new List<Action<Exception>>();
        private Exception rejection;

        public PromiseState CurState { get; private set; }

        public void Resolve()
        {
            if (CurState != PromiseState.Pending) throw new InvalidOperationException("The promise is already " + CurState);
            CurState = PromiseState.Resolved;
            foreach (var handler in resolveHandlers) handler();
            Clear();
        }

        public void Reject(Exception ex)
        {
            if (CurState != PromiseState.Pending) throw new InvalidOperationException("The promise is already " + CurState);
            CurState = PromiseState.Rejected;
            rejection = ex;
            foreach (var handler in rejectHandlers) handler(ex);
            Clear();
        }

        /// <summary>The returned promise resolves after onResolved has run, or is rejected with this one's or onResolved's error.</summary>
        public IPromise Then(Action onResolved)
        {
            var next = new Promise();
            Handle(() =>
            {
                try { onResolved(); }
                catch (Exception e) { next.Reject(e); return; }
                next.Resolve();
            }, next.Reject);
            return next;
        }

        /// <summary>The returned promise resolves when this one resolves, or after onRejected has handled its error.</summary>
        public IPromise Catch(Action<Exception> onRejected)
        {
            var next = new Promise();
            Handle(next.Resolve, e =>
            {
                onRejected(e);
                next.Resolve();
            });
            return next;
        }

        /// <summary>Runs the matching handler now when settled, else when it settles.</summary>
        internal void Handle(Action onResolved, Action<Exception> onRejected)
        {
            if (CurState == PromiseState.Resolved) onResolved();
            else if (CurState == PromiseState.Rejected) onRejected(rejection);
            else
            {
                resolveHandlers.Add(onResolved);
                rejectHandlers.Add(onRejected);
            }
        }

        private void Clear()
        {
            resolveHandlers.Clear();
            rejectHandlers.Clear();
        }
    }
}
