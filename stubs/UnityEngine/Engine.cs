// Stand-in API of the engine stand-in (not Unity's): the frame driver that plays Unity's player loop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Raised once a frame after Update and coroutines (tweens advance here).</summary>
        public static event Action Frame;
        /// <summary>Raised by Reset so other stand-ins can drop their state.</summary>
        public static event Action Cleared;

        internal static IEnumerable<Component> AllComponents()
        {
            return roots.ToArray().SelectMany(r => r.SelfAndDescendants()).SelectMany(g => g.components.ToArray());
        }

        /// <summary>Advances the given number of frames: Start, Update, coroutines, then the frame hooks.</summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Time.frameCount++;
                Time.deltaTime = 1f / 60f;
                Time.time += Time.deltaTime;
                var live = AllComponents().OfType<MonoBehaviour>().ToArray();
                foreach (var b in live)
                {
                    if (b.started || !b.isActiveAndEnabled || b.destroyed) continue;
                    b.started = true;
                    if (b.SendMessageNow("Start") is System.Collections.IEnumerator routine) b.StartCoroutine(routine);
                }
                foreach (var b in live)
                    if (b.started && !b.destroyed && b.isActiveAndEnabled) b.SendMessageNow("Update");
                foreach (var co in coroutines.ToArray()) co.MoveNext();
                coroutines.RemoveAll(c => c.done);
                Frame?.Invoke();
            }
        }

        /// <summary>Empties the scene and restores time, screen and application state between runs.</summary>
        public static void Reset()
        {
            foreach (var r in roots.ToArray()) r.DestroyTree();
            roots.Clear();
            coroutines.Clear();
            Time.frameCount = 0;
            Time.time = 0;
            Time.deltaTime = 1f / 60f;
            Screen.SetResolution(1024, 768, true);
            Screen.safeArea = Rect.zero;
            Resources.cache.Clear();
            Cleared?.Invoke();
        }
    }

    public static class Time
    {
        public static int frameCount { get; internal set; }
        public static float deltaTime { get; internal set; } = 1f / 60f;
        public static float time { get; internal set; }
    }
}
