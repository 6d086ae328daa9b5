// Stand-in for DOTween (DG.Tweening): tweens kept in a list and advanced by the engine stand-in's frames.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>A tween: its position in seconds, direction and play state. Values go linearly from start to end.</summary>
    public abstract class Tween
    {
        internal static readonly List<Tween> active = new List<Tween>();
        public object target;
        public float duration;
        internal float position;
        internal bool playing = true, backwards;

        static Tween()
        {
            Engine.Frame += Update;
            Engine.Cleared += active.Clear;
        }

        /// <summary>Sets the target's value for the fraction t (0..1) of the tween.</summary>
        internal abstract void Apply(float t);

        internal void Seek(float to)
        {
            position = Mathf.Clamp(to, 0, duration);
            Apply(duration > 0 ? position / duration : 1);
        }

        /// <summary>Moves each playing tween by the frame's time; a finished tween is killed, one played back to its start pauses.</summary>
        private static void Update()
        {
            foreach (var t in active.ToArray())
            {
                if (!t.playing || !active.Contains(t)) continue;
                var to = t.position + (t.backwards ? -Time.deltaTime : Time.deltaTime);
                t.Seek(to > t.duration - 1e-4f ? t.duration : to);
                if (!t.backwards && t.position >= t.duration) active.Remove(t);
                else if (t.backwards && t.position <= 0) t.playing = false;
            }
        }

        /// <summary>Runs the action on each tween of the target; returns how many it changed.</summary>
        internal static int Control(object target, Func<Tween, bool> action)
        {
            return active.Where(t => ReferenceEquals(t.target, target)).ToList().Count(action);
        }

        internal static int KillTarget(object target, bool complete)
        {
            return Control(target, t =>
            {
                if (complete) t.Seek(t.duration);
                return active.Remove(t);
            });
        }
    }

    public abstract class Tweener : Tween { }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>A tween of a T1 value between T2 start and end values, run as its options say.</summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        public T2 startValue, endValue;
        public TPlugOptions plugOptions;

        internal TweenerCore(object target, DOGetter<T1> getter, DOSetter<T1> setter, T2 startValue, T2 endValue, float duration)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.startValue = startValue;
            this.endValue = endValue;
            this.duration = duration;
            active.Add(this);
        }

        internal override void Apply(float t)
        {
            setter((T1)Interpolation.Value(startValue, endValue, t, plugOptions, () => getter()));
        }
    }
}
