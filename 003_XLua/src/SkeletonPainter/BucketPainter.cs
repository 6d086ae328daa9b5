using System.Collections.Generic;
using UnityEngine;

namespace SkeletonPainter
{
    /// <summary>
    /// Fills the tapped region: the pixels connected to the tapped one (left, right, up, down)
    /// that have its colour on the canvas. A stroke does nothing.
    /// </summary>
    public class BucketPainter : TexturePainter
    {
        protected override void SetCurType()
        {
            SetShader(Shader.Find("Painter/Bucket Paint Shader"));
            base.SetCurType();
        }

        protected override void UpdateDrawingSate(Material mat, Rect rect)
        {
            mat.color = m_penColor;
        }

        /// <summary>
        /// The region becomes a canvas-sized brush, drawn over the whole canvas through the same
        /// copy, stamp and clip-back cycle as a tap of the base class, sparkle layer included.
        /// </summary>
        public override void ClickDraw(Vector3 screenPos, Camera camera = null)
        {
            if (!m_rt) return;
            if (camera == null)
            {
                camera = Camera.main;
            }

            var uv = SpriteHitPoint2UV(camera.ScreenToWorldPoint(screenPos));
            if (!new Rect(0, 0, 1, 1).Contains(uv)) return;

            var canvas = Texture2DIO.RenderTextureToTexture2D(m_rt, TextureFormat.RGBA32);
            var region = FloodRegion(canvas, (int) (uv.x * canvas.width), (int) (uv.y * canvas.height));
            var rect = new Rect(0, 0, m_canvasSize.x, m_canvasSize.y);
            GL.PushMatrix();
            GL.LoadPixelMatrix(0, m_canvasSize.x, m_canvasSize.y, 0);
            UpdateDrawingSate(m_penMat, rect);
            Graphics.SetRenderTarget(m_clipRt);
            Graphics.Blit(m_rt, m_clipRt);
            Graphics.DrawTexture(rect, region, m_penMat);
            Graphics.Blit(m_clipRt, m_rt, m_clipMat);
            Graphics.Blit(m_PMRt, m_clipRt);
            rects.Clear();
            rects.Add(rect);
            LerpDrawOfMask(region, m_penMat, m_drawParticle);
            Graphics.Blit(m_clipRt, m_PMRt, m_clipMat);
            Graphics.SetRenderTarget(null);
            GL.PopMatrix();
            Destroy(canvas);
            Destroy(region);
        }

        public override void Drawing(Vector3 screenPos, Camera camera = null, bool drawOutside = false)
        {
        }

        /// <summary>
        /// A texture of the canvas's size, opaque where the flood from (x, y) reached.
        /// </summary>
        private static Texture2D FloodRegion(Texture2D canvas, int x, int y)
        {
            int w = canvas.width, h = canvas.height;
            var seed = canvas.GetPixel(x, y);
            var region = new Texture2D(w, h, TextureFormat.RGBA32, false);
            var filled = new bool[w * h];
            var open = new Stack<int>();
            open.Push(y * w + x);
            while (open.Count > 0)
            {
                int i = open.Pop();
                int px = i % w, py = i / w;
                if (filled[i] || canvas.GetPixel(px, py) != seed) continue;
                filled[i] = true;
                region.SetPixel(px, py, Color.white);
                if (px > 0) open.Push(i - 1);
                if (px < w - 1) open.Push(i + 1);
                if (py > 0) open.Push(i - w);
                if (py < h - 1) open.Push(i + w);
            }

            region.Apply();
            return region;
        }
    }
}
