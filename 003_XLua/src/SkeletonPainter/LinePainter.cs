using UnityEngine;

namespace SkeletonPainter
{
    /// <summary>
    /// A plain line: every stamp is drawn in the pen colour.
    /// </summary>
    public class LinePainter : TexturePainter
    {
        protected override void SetCurType()
        {
            SetShader(Shader.Find("Painter/Line Paint Shader"));
            base.SetCurType();
        }

        protected override void UpdateDrawingSate(Material mat, Rect rect)
        {
            mat.color = m_penColor;
        }
    }
}
