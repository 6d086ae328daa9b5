using UnityEngine;

namespace SkeletonPainter
{
    /// <summary>
    /// A line whose colour moves through the pen colours as it goes: each stamp of a stroke
    /// advances by ChangeRate pen colours per canvas width travelled, blending between neighbours
    /// and wrapping from the last colour back to the first.
    /// </summary>
    public class ScribblePainter : TexturePainter
    {
        private float m_colorPos;

        protected override void SetCurType()
        {
            SetShader(Shader.Find("Painter/Scribble Paint Shader"));
            base.SetCurType();
        }

        protected override void UpdateDrawingSate(Material mat, Rect rect)
        {
            if (m_penColors == null || m_penColors.Length == 0)
            {
                mat.color = m_penColor;
                return;
            }

            // rects holds the stroke's earlier stamps, so the first stamp of a stroke and a single
            // tap do not move the colour.
            if (m_isDrawing && rects.Count > 0)
            {
                m_colorPos += m_changeRate * Vector2.Distance(rect.center, rects[rects.Count - 1].center) / m_canvasSize.x;
            }

            int n = m_penColors.Length;
            float pos = Mathf.Repeat(m_colorPos, n);
            int i = Mathf.FloorToInt(pos) % n;
            mat.color = Color.Lerp(m_penColors[i], m_penColors[(i + 1) % n], pos - Mathf.Floor(pos));
        }
    }
}
