// Stand-in for UnityEngine's asset types: ScriptableObject, TextAsset, Font, AudioClip, Sprite, Texture and Texture2D.
using System;
using System.Text;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_bytes;
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }
        public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
    }

    public class Font : Object { }

    public class AudioClip : Object { }

    public enum FilterMode { Point, Bilinear }
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

    /// <summary>A texture holds its pixels (bottom row first, as in Unity).</summary>
    public partial class Texture : Object
    {
        internal Color[] pixels = new Color[0];
        public virtual int width { get; internal set; }
        public virtual int height { get; internal set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;

        internal void Allocate(int w, int h)
        {
            width = w;
            height = h;
            pixels = new Color[w * h];
        }

        internal override Object CloneObject()
        {
            var t = (Texture)base.CloneObject();
            t.pixels = (Color[])pixels.Clone();
            return t;
        }
    }

    public partial class Texture2D : Texture
    {
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public Texture2D(int width, int height) { Allocate(width, height); }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.format = format; Allocate(width, height); }

        public Color GetPixel(int x, int y)
        {
            // Coordinates are always clamped here, while Unity clamps or repeats them according to
            // the texture's wrap mode.
            x = Mathf.Clamp(x, 0, width - 1);
            y = Mathf.Clamp(y, 0, height - 1);
            return pixels[y * width + x];
        }
        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= width || y >= height) return;
            pixels[y * width + x] = format == TextureFormat.RGB24 ? new Color(color.r, color.g, color.b, 1) : color;
        }
        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        public void SetPixels(Color[] colors)
        {
            for (int i = 0; i < pixels.Length && i < colors.Length; i++) pixels[i] = format == TextureFormat.RGB24 ? new Color(colors[i].r, colors[i].g, colors[i].b, 1) : colors[i];
        }
        /// <summary>
        /// This does nothing, while Unity uploads the changed pixels to the graphics card.
        /// </summary>
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The pivot is ignored, and only the rect and the texture's name are kept.
            return new Sprite { rect = rect, name = texture.name };
        }
    }
}
