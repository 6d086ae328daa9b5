using UnityEngine;

namespace SkeletonPainter
{
    /// <summary>
    /// A line in the pen colour that always marks the sparkle layer under its stamps, whatever
    /// DrawParticle was set to.
    /// </summary>
    public class GlitterLinePainter : TexturePainter
    {
        protected override void SetCurType()
        {
            SetShader(Shader.Find("Painter/Glitter Line Paint Shader"));
            base.SetCurType();
        }

        protected override void UpdateDrawingSate(Material mat, Rect rect)
        {
            mat.color = m_penColor;
            m_drawParticle = true;
        }
    }
}
