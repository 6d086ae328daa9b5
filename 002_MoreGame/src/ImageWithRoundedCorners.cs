using UnityEngine;
using UnityEngine.UI;

namespace MoreGame
{
    /// <summary>
    /// Rounds the four corners of the graphic on this object with one radius, through the
    /// rounded-corners material (size and radius in _WidthHeightRadius).
    /// </summary>
    public class ImageWithRoundedCorners : MonoBehaviour
    {
        public float radius;

        private Material mMaterial;

        public void SetRadius(float value)
        {
            radius = value;
            Refresh();
        }

        public void Refresh()
        {
            var graphic = GetComponent<Graphic>();
            if (!graphic)
            {
                return;
            }
            if (!mMaterial)
            {
                mMaterial = new Material(Shader.Find("UI/RoundedCorners/RoundedCorners"));
            }
            var size = graphic.rectTransform.rect.size;
            mMaterial.SetVector("_WidthHeightRadius", new Vector4(size.x, size.y, radius, 0f));
            graphic.material = mMaterial;
        }
    }
}
