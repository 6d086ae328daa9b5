using UnityEngine;

namespace SkeletonPainter
{
    /// <summary>
    /// Sprays thin paint: each stamp lays the pen colour at SprayAlpha, so the colour builds up
    /// where stamps overlap and stays faint at the edges of a stroke.
    /// </summary>
    public class SprayPainter : TexturePainter
    {
        public const float SprayAlpha = 0.3f;

        protected override void SetCurType()
        {
            SetShader(Shader.Find("Painter/Spray Paint Shader"));
            base.SetCurType();
        }

        protected override void UpdateDrawingSate(Material mat, Rect rect)
        {
            mat.color = new Color(m_penColor.r, m_penColor.g, m_penColor.b, m_penColor.a * SprayAlpha);
        }
    }
}
