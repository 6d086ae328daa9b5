// Stand-in for UnityEngine's renderer: RenderTexture, Graphics, GL and the blend enums; pixels are drawn in C#, shader programs are not run.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum CullMode { Back = 2 }
    public enum BlendMode { One = 1, SrcAlpha = 5, OneMinusSrcAlpha = 10 }
}

namespace UnityEngine
{
    public enum RenderTextureFormat { ARGB32 = 0 }

    /// <summary>A render target holding pixels like a texture (bottom row first).</summary>
    public class RenderTexture : Texture
    {
        /// <summary>The target that GL.Clear, Graphics.DrawTexture and Texture2D.ReadPixels use.</summary>
        public static RenderTexture active { get; set; }
        public bool useMipMap { get; set; }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            Allocate(width, height);
        }

        internal Color this[int x, int y]
        {
            get { return pixels[y * width + x]; }
            set { pixels[y * width + x] = value; }
        }
    }

    public static class Graphics
    {
        public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }

        /// <summary>Copies src into dst with nearest scaling and leaves dst active.</summary>
        public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null); }

        /// <summary>The material's shader is not run, so this copies like the plain Blit.</summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat)
        {
            RenderTexture.active = dest;
            if (source == null || dest == null || source.width == 0 || source.height == 0) return;
            var src = (Color[])source.pixels.Clone();
            for (int y = 0; y < dest.height; y++)
                for (int x = 0; x < dest.width; x++)
                    dest[x, y] = src[y * source.height / dest.height * source.width + x * source.width / dest.width];
        }

        /// <summary>
        /// Draws into the active target in the coordinates of the current GL matrix: where the texture
        /// (kept upright, nearest sampling) has alpha, mat.color is blended over the target by that
        /// alpha times the colour's alpha.
        /// </summary>
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat)
        {
            var dst = RenderTexture.active;
            if (dst == null || texture == null || texture.width == 0) return;
            var m = GL.matrix ?? new Vector4(0, dst.width, 0, dst.height);
            float x0 = (screenRect.xMin - m.x) / (m.y - m.x) * dst.width, x1 = (screenRect.xMax - m.x) / (m.y - m.x) * dst.width;
            float y0 = (screenRect.yMin - m.z) / (m.w - m.z) * dst.height, y1 = (screenRect.yMax - m.z) / (m.w - m.z) * dst.height;
            if (x0 > x1) { var t = x0; x0 = x1; x1 = t; }
            if (y0 > y1) { var t = y0; y0 = y1; y1 = t; }
            var c = mat != null ? mat.color : Color.white;
            for (int y = Mathf.Max(0, Mathf.FloorToInt(y0)); y < dst.height && y + 0.5f < y1; y++)
            {
                if (y + 0.5f < y0) continue;
                int ty = Mathf.Min(texture.height - 1, (int)((y + 0.5f - y0) / (y1 - y0) * texture.height));
                for (int x = Mathf.Max(0, Mathf.FloorToInt(x0)); x < dst.width && x + 0.5f < x1; x++)
                {
                    if (x + 0.5f < x0) continue;
                    int tx = Mathf.Min(texture.width - 1, (int)((x + 0.5f - x0) / (x1 - x0) * texture.width));
                    float a = texture.pixels[ty * texture.width + tx].a * c.a;
                    if (a <= 0) continue;
                    var d = dst[x, y];
                    dst[x, y] = new Color(c.r * a + d.r * (1 - a), c.g * a + d.g * (1 - a), c.b * a + d.b * (1 - a), a + d.a * (1 - a));
                }
            }
        }
    }

    public static class GL
    {
        private static readonly Stack<Vector4?> stack = new Stack<Vector4?>();
        /// <summary>The pixel matrix as (left, right, bottom, top); null means the target's own pixels.</summary>
        internal static Vector4? matrix;

        public static void PushMatrix() { stack.Push(matrix); }
        public static void PopMatrix() { matrix = stack.Count > 0 ? stack.Pop() : null; }
        public static void LoadPixelMatrix(float left, float right, float bottom, float top) { matrix = new Vector4(left, right, bottom, top); }

        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor)
        {
            var rt = RenderTexture.active;
            if (clearColor && rt != null)
                for (int i = 0; i < rt.pixels.Length; i++) rt.pixels[i] = backgroundColor;
        }
    }

    public partial class Texture2D
    {
        /// <summary>Reads a rectangle of the active render target into this texture at (destX, destY).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            var rt = RenderTexture.active;
            if (rt == null) return;
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                {
                    int sx = (int)source.x + x, sy = (int)source.y + y;
                    if (sx >= 0 && sy >= 0 && sx < rt.width && sy < rt.height) SetPixel(destX + x, destY + y, rt[sx, sy]);
                }
        }

        /// <summary>Bilinear sample at normalized (u, v), clamped at the edges.</summary>
        public Color GetPixelBilinear(float u, float v)
        {
            float x = u * width - 0.5f, y = v * height - 0.5f;
            int ix = Mathf.FloorToInt(x), iy = Mathf.FloorToInt(y);
            float fx = x - ix, fy = y - iy;
            var bottom = Color.Lerp(GetPixel(ix, iy), GetPixel(ix + 1, iy), fx);
            var top = Color.Lerp(GetPixel(ix, iy + 1), GetPixel(ix + 1, iy + 1), fx);
            return Color.Lerp(bottom, top, fy);
        }
    }
}
