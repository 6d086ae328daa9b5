// Stand-in for UnityEngine.UI's graphics: Graphic, Image, RawImage and Text hold their values; nothing is drawn.
namespace UnityEngine.UI
{
    public abstract partial class Graphic : MonoBehaviour
    {
        private Material m_material;
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public virtual Material material
        {
            get { return m_material ?? (m_material = new Material(Shader.Find("UI/Default"))); }
            set { m_material = value; }
        }
        public virtual void SetNativeSize() { }
        protected void SetSize(float w, float h) { if (rectTransform != null) rectTransform.sizeDelta = new Vector2(w, h); }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public override void SetNativeSize() { if (sprite != null) SetSize(sprite.rect.width, sprite.rect.height); }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public override void SetNativeSize() { if (texture != null) SetSize(texture.width, texture.height); }
    }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
    }
}
