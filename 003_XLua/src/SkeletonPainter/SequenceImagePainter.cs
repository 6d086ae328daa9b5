using UnityEngine;

namespace SkeletonPainter
{
    /// <summary>
    /// Moves through the pen textures like the frames of an animation: each tap and each stroke
    /// move draws with the current texture, then the next one becomes current.
    /// </summary>
    public class SequenceImagePainter : TexturePainter
    {
        protected override void SetCurType()
        {
            SetShader(Shader.Find("Painter/Sequence Image Paint Shader"));
            base.SetCurType();
        }

        protected override void UpdateDrawingSate(Material mat, Rect rect)
        {
            mat.color = m_penColor;
        }

        public override void ClickDraw(Vector3 screenPos, Camera camera = null)
        {
            base.ClickDraw(screenPos, camera);
            NextTexture();
        }

        public override void Drawing(Vector3 screenPos, Camera camera = null, bool drawOutside = false)
        {
            base.Drawing(screenPos, camera, drawOutside);
            NextTexture();
        }

        private void NextTexture()
        {
            if (m_penTexs != null && m_penTexs.Length > 0)
            {
                m_penTexIndex = (m_penTexIndex + 1) % m_penTexs.Length;
            }
        }
    }
}
