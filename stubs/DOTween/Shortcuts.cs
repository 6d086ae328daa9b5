// Stand-in for DOTween's shortcuts: the engine shortcuts, the UI and audio modules and the tween settings.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTween
    {
        /// <summary>
        /// The start value is fixed here, when the tween is made. DOTween reads a tween's start
        /// value from its getter when the tween first starts. So if the target changes, or a delay
        /// passes, before the tween starts, DOTween begins from a different value than this stub.
        /// </summary>
        internal static TweenerCore<T1, T2, TO> Start<T1, T2, TO>(object target, DOGetter<T1> getter, DOSetter<T1> setter, T2 startValue, T2 endValue, float duration, TO options) where TO : struct
        {
            return new TweenerCore<T1, T2, TO>(target, getter, setter, startValue, endValue, duration) { plugOptions = options };
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>Kills the tweens that target the component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return Tween.KillTarget(target, complete);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Light target, Color endValue, float duration)
        {
            return DOTween.Start(target, () => target.color, x => target.color = x, target.color, endValue, duration, new ColorOptions());
        }

        public static TweenerCore<float, float, FloatOptions> DOIntensity(this Light target, float endValue, float duration)
        {
            return DOTween.Start(target, () => target.intensity, x => target.intensity = x, target.intensity, endValue, duration, new FloatOptions());
        }

        public static TweenerCore<float, float, FloatOptions> DOShadowStrength(this Light target, float endValue, float duration)
        {
            return DOTween.Start(target, () => target.shadowStrength, x => target.shadowStrength = x, target.shadowStrength, endValue, duration, new FloatOptions());
        }

        /// <summary>Adds the change towards endValue a frame at a time, so several blendable tweens can run on one light.</summary>
        public static Tweener DOBlendableColor(this Light target, Color endValue, float duration)
        {
            var added = new Color(0, 0, 0, 0);
            return DOTween.Start(target, () => added, x => { target.color += x - added; added = x; }, added, endValue - target.color, duration, new ColorOptions());
        }

        public static Tweener DOColor(this LineRenderer target, Color2 startValue, Color2 endValue, float duration)
        {
            return DOTween.Start(target, () => new Color2(target.startColor, target.endColor), x => { target.startColor = x.ca; target.endColor = x.cb; }, startValue, endValue, duration, new ColorOptions());
        }
    }

    public static class DOTweenModuleUI
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return DOTween.Start(target, () => target.alpha, x => target.alpha = x, target.alpha, endValue, duration, new FloatOptions());
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOFlexibleSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.Start(target, () => new Vector2(target.flexibleWidth, target.flexibleHeight), x => { target.flexibleWidth = x.x; target.flexibleHeight = x.y; },
                new Vector2(target.flexibleWidth, target.flexibleHeight), endValue, duration, new VectorOptions { snapping = snapping });
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOMinSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.Start(target, () => new Vector2(target.minWidth, target.minHeight), x => { target.minWidth = x.x; target.minHeight = x.y; },
                new Vector2(target.minWidth, target.minHeight), endValue, duration, new VectorOptions { snapping = snapping });
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOPreferredSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.Start(target, () => new Vector2(target.preferredWidth, target.preferredHeight), x => { target.preferredWidth = x.x; target.preferredHeight = x.y; },
                new Vector2(target.preferredWidth, target.preferredHeight), endValue, duration, new VectorOptions { snapping = snapping });
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Outline target, Color endValue, float duration)
        {
            return DOTween.Start(target, () => target.effectColor, x => target.effectColor = x, target.effectColor, endValue, duration, new ColorOptions());
        }

        /// <summary>Tweens only the alpha of the outline's colour.</summary>
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Outline target, float endValue, float duration)
        {
            var to = target.effectColor;
            to.a = endValue;
            return DOTween.Start(target, () => target.effectColor, x => target.effectColor = x, target.effectColor, to, duration, new ColorOptions { alphaOnly = true });
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOScale(this Outline target, Vector2 endValue, float duration)
        {
            return DOTween.Start(target, () => target.effectDistance, x => target.effectDistance = x, target.effectDistance, endValue, duration, new VectorOptions());
        }
    }

    public static class DOTweenModuleAudio
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this AudioSource target, float endValue, float duration)
        {
            return DOTween.Start(target, () => target.volume, x => target.volume = x, target.volume, Mathf.Clamp01(endValue), duration, new FloatOptions());
        }

        public static TweenerCore<float, float, FloatOptions> DOPitch(this AudioSource target, float endValue, float duration)
        {
            return DOTween.Start(target, () => target.pitch, x => target.pitch = x, target.pitch, endValue, duration, new FloatOptions());
        }

        /// <summary>Tweens an exposed float parameter of the mixer.</summary>
        public static TweenerCore<float, float, FloatOptions> DOSetFloat(this AudioMixer target, string floatName, float endValue, float duration)
        {
            DOGetter<float> getter = () => target.GetFloat(floatName, out var value) ? value : 0;
            return DOTween.Start(target, getter, x => target.SetFloat(floatName, x), getter(), endValue, duration, new FloatOptions());
        }

        // The controls act on the tweens whose target is the mixer and return how many they changed.
        public static int DOComplete(this AudioMixer target, bool withCallbacks = false) { return Tween.KillTarget(target, true); }
        public static int DOKill(this AudioMixer target, bool complete = false) { return Tween.KillTarget(target, complete); }
        public static int DOFlip(this AudioMixer target) { return Tween.Control(target, t => { t.backwards = !t.backwards; return true; }); }
        public static int DOGoto(this AudioMixer target, float to, bool andPlay = false) { return Tween.Control(target, t => { t.Seek(to); t.playing = andPlay; return true; }); }
        public static int DOPause(this AudioMixer target) { return Tween.Control(target, t => Set(t, false, t.backwards)); }
        public static int DOPlay(this AudioMixer target) { return Tween.Control(target, t => Set(t, true, t.backwards)); }
        public static int DOPlayBackwards(this AudioMixer target) { return Tween.Control(target, t => Set(t, true, true)); }
        public static int DOPlayForward(this AudioMixer target) { return Tween.Control(target, t => Set(t, true, false)); }
        public static int DORestart(this AudioMixer target) { return Tween.Control(target, t => { t.Seek(0); Set(t, true, false); return true; }); }
        public static int DORewind(this AudioMixer target) { return Tween.Control(target, t => { t.Seek(0); Set(t, false, false); return true; }); }
        public static int DOSmoothRewind(this AudioMixer target) { return Tween.Control(target, t => { Set(t, true, true); return true; }); }
        public static int DOTogglePause(this AudioMixer target) { return Tween.Control(target, t => Set(t, !t.playing, t.backwards)); }

        /// <summary>Sets play state and direction; true when either changed.</summary>
        private static bool Set(Tween t, bool playing, bool backwards)
        {
            bool changed = t.playing != playing || t.backwards != backwards;
            t.playing = playing;
            t.backwards = backwards;
            return changed;
        }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>Runs the tween from the given alpha (or current alpha plus it, when relative) to the current colour.</summary>
        public static TweenerCore<Color, Color, ColorOptions> From(this TweenerCore<Color, Color, ColorOptions> t, float fromAlphaValue, bool setImmediately = true, bool isRelative = false)
        {
            var to = t.getter();
            var from = to;
            from.a = isRelative ? to.a + fromAlphaValue : fromAlphaValue;
            t.startValue = from;
            t.endValue = to;
            if (setImmediately) t.setter(from);
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Color, Color, ColorOptions> t, bool alphaOnly) { t.plugOptions.alphaOnly = alphaOnly; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false) { t.plugOptions = new VectorOptions { axisConstraint = axisConstraint, snapping = snapping }; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false) { t.plugOptions = new VectorOptions { axisConstraint = axisConstraint, snapping = snapping }; return t; }
        /// <summary>Shortest route: each angle turns at most 180 degrees; otherwise the full difference is turned.</summary>
        public static Tweener SetOptions(this TweenerCore<Quaternion, Vector3, QuaternionOptions> t, bool useShortest360Route = true) { t.plugOptions.rotateMode = useShortest360Route ? RotateMode.Fast : RotateMode.FastBeyond360; return t; }
        public static Tweener SetOptions(this TweenerCore<Rect, Rect, RectOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<string, string, StringOptions> t, bool richTextEnabled, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            t.plugOptions = new StringOptions { richTextEnabled = richTextEnabled, scrambleMode = scrambleMode, scrambleChars = scrambleChars };
            return t;
        }
        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, AxisConstraint axisConstraint, bool snapping = false) { t.plugOptions.axisConstraint = axisConstraint; t.plugOptions.snapping = snapping; return t; }
    }
}
