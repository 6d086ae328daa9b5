// Stand-in for DOTween's value types and plugin options, and the interpolation of each value type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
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
    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
}

namespace DG.Tweening.Plugins.Options
{
    public struct NoOptions { }
    public struct FloatOptions { public bool snapping; }
    public struct VectorOptions { public AxisConstraint axisConstraint; public bool snapping; }
    public struct ColorOptions { public bool alphaOnly; }
    public struct QuaternionOptions { public RotateMode rotateMode; }
    public struct RectOptions { public bool snapping; }
    public struct StringOptions { public bool richTextEnabled; public ScrambleMode scrambleMode; public string scrambleChars; }
    public struct Vector3ArrayOptions { public AxisConstraint axisConstraint; public bool snapping; public float[] durations; }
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
                case RectOptions o: return Mix(start, end, t, AxisConstraint.None, o.snapping);
                case ColorOptions o:
                    var value = Mix(start, end, t);
                    if (!o.alphaOnly) return value;
                    var c = (Color)current();
                    c.a = ((Color)value).a;
                    return c;
                case QuaternionOptions o:
                    Vector3 from = (Vector3)start, to = (Vector3)end;
                    if (o.rotateMode == RotateMode.Fast) to = from + new Vector3(Wrap(to.x - from.x), Wrap(to.y - from.y), Wrap(to.z - from.z));
                    var v = (Vector3)Mix(from, to, t);
                    return Quaternion.Euler(v.x, v.y, v.z);
                case StringOptions o: return Text((string)start ?? "", (string)end ?? "", t, o);
                case Vector3ArrayOptions o: return Path((Vector3[])start, (Vector3[])end, t, o);
                default: return Mix(start, end, t);
            }
        }

        /// <summary>Linear mix per component; with an axis constraint only that axis moves, the others keep the "keep" value.</summary>
        private static object Mix(object s, object e, float t, AxisConstraint axis = AxisConstraint.None, bool snap = false, object keep = null)
        {
            float[] a = Parts(s), b = Parts(e), k = Parts(keep ?? s);
            for (int i = 0; i < a.Length; i++)
            {
                bool moves = axis == AxisConstraint.None || (int)axis == 2 << i;
                a[i] = moves ? a[i] + (b[i] - a[i]) * t : k[i];
                if (snap && moves) a[i] = (float)Math.Round(a[i]);
            }
            switch (s)
            {
                case int _: return (int)Math.Round(a[0]);
                case float _: return a[0];
                case Vector2 _: return new Vector2(a[0], a[1]);
                case Vector3 _: return new Vector3(a[0], a[1], a[2]);
                case Vector4 _: return new Vector4(a[0], a[1], a[2], a[3]);
                case Rect _: return new Rect(a[0], a[1], a[2], a[3]);
                case Color _: return new Color(a[0], a[1], a[2], a[3]);
                default: return new Color2(new Color(a[0], a[1], a[2], a[3]), new Color(a[4], a[5], a[6], a[7]));
            }
        }

        private static float[] Parts(object v)
        {
            switch (v)
            {
                case int i: return new float[] { i };
                case float f: return new[] { f };
                case Vector2 p: return new[] { p.x, p.y };
                case Vector3 p: return new[] { p.x, p.y, p.z };
                case Vector4 p: return new[] { p.x, p.y, p.z, p.w };
                case Rect r: return new[] { r.x, r.y, r.width, r.height };
                case Color c: return new[] { c.r, c.g, c.b, c.a };
                default: var c2 = (Color2)v; return Parts(c2.ca).Concat(Parts(c2.cb)).ToArray();
            }
        }

        private static float Wrap(float d)
        {
            d %= 360;
            return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
        }

        /// <summary>The end text revealed up to t; the rest is random characters when scrambling, else the start text's remainder.</summary>
        private static string Text(string s, string e, float t, StringOptions o)
        {
            var units = Regex.Matches(e, o.richTextEnabled ? "<[^>]*>|." : ".", RegexOptions.Singleline).Select(m => m.Value).ToList();
            int total = units.Count(u => u.Length == 1), n = (int)Math.Round(total * t), shown = 0;
            var sb = new StringBuilder();
            foreach (var u in units)
            {
                if (u.Length == 1 && shown == n) break;
                sb.Append(u);
                if (u.Length == 1) shown++;
            }
            var chars = ScrambleChars(o);
            if (chars != null) for (int i = n; i < total; i++) sb.Append(chars[UnityEngine.Random.Range(0, chars.Length)]);
            else if (s.Length > n) sb.Append(s.Substring(n));
            return sb.ToString();
        }

        private static char[] ScrambleChars(StringOptions o)
        {
            const string upper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ", lower = "abcdefghijklmnopqrstuvwxyz", digits = "0123456789";
            switch (o.scrambleMode)
            {
                case ScrambleMode.None: return null;
                case ScrambleMode.Uppercase: return upper.ToCharArray();
                case ScrambleMode.Lowercase: return lower.ToCharArray();
                case ScrambleMode.Numerals: return digits.ToCharArray();
                case ScrambleMode.Custom when !string.IsNullOrEmpty(o.scrambleChars): return o.scrambleChars.ToCharArray();
                default: return (upper + lower + digits).ToCharArray();
            }
        }

        /// <summary>A point on the path from the start point through the waypoints, each segment taking its share of the time.</summary>
        private static Vector3 Path(Vector3[] start, Vector3[] waypoints, float t, Vector3ArrayOptions o)
        {
            var points = start.Concat(waypoints).ToArray();
            int segments = points.Length - 1;
            if (segments < 1) return points[0];
            var times = o.durations != null && o.durations.Length == segments ? o.durations : Enumerable.Repeat(1f, segments).ToArray();
            float at = t * times.Sum();
            int i = 0;
            while (i < segments - 1 && at > times[i]) at -= times[i++];
            return (Vector3)Mix(points[i], points[i + 1], times[i] > 0 ? Mathf.Clamp01(at / times[i]) : 1, o.axisConstraint, o.snapping, points[0]);
        }

        /// <summary>Euler angles (degrees) of a rotation, in the order Quaternion.Euler uses.</summary>
        internal static Vector3 EulerAngles(Quaternion q)
        {
            const float deg = 180f / Mathf.PI;
            float x = (float)Math.Asin(Mathf.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1));
            float y = (float)Math.Atan2(2 * (q.w * q.y + q.x * q.z), 1 - 2 * (q.x * q.x + q.y * q.y));
            float z = (float)Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.x * q.x + q.z * q.z));
            return new Vector3(x * deg, y * deg, z * deg);
        }
    }
}
