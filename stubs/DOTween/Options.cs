// Stand-in for DOTween's value types and plugin options, and the interpolation of each value type.
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public struct Color2
    {
        public Color ca, cb;
        public Color2(Color ca, Color cb) { this.ca = ca; this.cb = cb; }
    }

    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }
    /// <summary>
    /// This stub has only None, while DOTween's ScrambleMode also has All, Uppercase, Lowercase,
    /// Numerals and Custom.
    /// </summary>
    public enum ScrambleMode { None }
    /// <summary>
    /// This stub has only Fast and FastBeyond360, while DOTween's RotateMode also has WorldAxisAdd
    /// and LocalAxisAdd.
    /// </summary>
    public enum RotateMode { Fast, FastBeyond360 }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { public bool snapping; }
    public struct VectorOptions { public AxisConstraint axisConstraint; public bool snapping; }
    public struct ColorOptions { public bool alphaOnly; }
    public struct QuaternionOptions { public RotateMode rotateMode; }
    public struct RectOptions { public bool snapping; }
    public struct StringOptions { public bool richTextEnabled; public ScrambleMode scrambleMode; public string scrambleChars; }
    public struct Vector3ArrayOptions { public AxisConstraint axisConstraint; public bool snapping; }
}

namespace DG.Tweening.Core
{
    /// <summary>The value of a tween at a fraction t between its start and end values, as its options say.</summary>
    internal static class Interpolation
    {
        internal static object Value(object start, object end, float t, object options, Func<object> current)
        {
            switch (options)
            {
                case FloatOptions o: return Mix(start, end, t, AxisConstraint.None, o.snapping);
                case VectorOptions o: return Mix(start, end, t, o.axisConstraint, o.snapping);
                case ColorOptions o:
                    var value = Mix(start, end, t);
                    if (!o.alphaOnly) return value;
                    var c = (Color)current();
                    c.a = ((Color)value).a;
                    return c;
                default: return Mix(start, end, t);
            }
        }

        /// <summary>Linear mix per component; with an axis constraint only that axis moves.</summary>
        private static object Mix(object s, object e, float t, AxisConstraint axis = AxisConstraint.None, bool snap = false)
        {
            float[] a = Parts(s), b = Parts(e);
            for (int i = 0; i < a.Length; i++)
            {
                bool moves = axis == AxisConstraint.None || (int)axis == 2 << i;
                if (moves) a[i] += (b[i] - a[i]) * t;
                if (snap && moves) a[i] = (float)Math.Round(a[i]);
            }
            switch (s)
            {
                case float _: return a[0];
                case Vector2 _: return new Vector2(a[0], a[1]);
                case Color _: return new Color(a[0], a[1], a[2], a[3]);
                default: return new Color2(new Color(a[0], a[1], a[2], a[3]), new Color(a[4], a[5], a[6], a[7]));
            }
        }

        private static float[] Parts(object v)
        {
            switch (v)
            {
                case float f: return new[] { f };
                case Vector2 p: return new[] { p.x, p.y };
                case Color c: return new[] { c.r, c.g, c.b, c.a };
                default: var c2 = (Color2)v; return Parts(c2.ca).Concat(Parts(c2.cb)).ToArray();
            }
        }
    }
}
