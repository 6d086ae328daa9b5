// Stand-in for RSG promises (C-Sharp-Promise): a promise is resolved once and runs its handlers then.
using System;
using System.Collections.Generic;

namespace RSG
{
    public enum PromiseState { Pending, Resolved }

    public interface IPromise { }

    public class Promise : IPromise
    {
        private readonly List<Action> resolveHandlers = new List<Action>();

        public PromiseState CurState { get; private set; }

        public void Resolve()
        {
            if (CurState != PromiseState.Pending) throw new InvalidOperationException("The promise is already " + CurState);
            CurState = PromiseState.Resolved;
            foreach (var handler in resolveHandlers) handler();
            Clear();
        }

        /// <summary>Runs the handler now when resolved, else when it resolves.</summary>
        internal void Handle(Action onResolved)
        {
            if (CurState == PromiseState.Resolved) onResolved();
            else resolveHandlers.Add(onResolved);
        }

        private void Clear()
        {
            resolveHandlers.Clear();
        }
    }
}
