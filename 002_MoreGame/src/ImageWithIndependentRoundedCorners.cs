using UnityEngine;
using UnityEngine.UI;

namespace MoreGame
{
    /// <summary>
    /// Rounds each corner of the graphic on this object with its own radius r, through the
    /// independent-rounded-corners material (_r and _halfSize).
    /// </summary>
    public class ImageWithIndependentRoundedCorners : MonoBehaviour
    {
        public Vector4 r;

        private Material mMaterial;

        public void Refresh()
        {
            var graphic = GetComponent<Graphic>();
            if (!graphic)
            {
                return;
            }
            if (!mMaterial)
            {
                mMaterial = new Material(Shader.Find("UI/RoundedCorners/IndependentRoundedCorners"));
            }
            var size = graphic.rectTransform.rect.size;
            mMaterial.SetVector("_r", r);
            mMaterial.SetVector("_halfSize", new Vector4(size.x * 0.5f, size.y * 0.5f, 0f, 0f));
            graphic.material = mMaterial;
        }
    }
}
