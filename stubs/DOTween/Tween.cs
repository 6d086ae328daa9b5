// Stand-in for DOTween (DG.Tweening): tweens kept in a list and advanced by the engine stand-in's frames.
using System.Collections.Generic;
using System.Linq;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal static readonly List<Tween> active = new List<Tween>();
        public object target;

        /// <summary>Advances the tween by dt seconds; returns false once it has ended.</summary>
        internal abstract bool Advance(float dt);
        internal abstract void Finish();

        internal static int KillTarget(object target, bool complete)
        {
            var killed = active.Where(t => ReferenceEquals(t.target, target)).ToList();
            foreach (var t in killed)
            {
                if (complete) t.Finish();
                active.Remove(t);
            }
            return killed.Count;
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>Kills the tweens that target the component; returns how many.</summary>
        public static int DOKill(this UnityEngine.Component target, bool complete = false)
        {
            return Tween.KillTarget(target, complete);
        }
    }
}
