// Stand-in for UnityEngine's CanvasGroup and UnityEngine.UI's LayoutElement and Outline: they hold their values; nothing is laid out or drawn.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }
}

namespace UnityEngine.UI
{
    /// <summary>Sizes a layout would give the element; -1 means not set, as in Unity.</summary>
    public class LayoutElement : Behaviour
    {
        public float minWidth { get; set; } = -1;
        public float minHeight { get; set; } = -1;
        public float preferredWidth { get; set; } = -1;
        public float preferredHeight { get; set; } = -1;
        public float flexibleWidth { get; set; } = -1;
        public float flexibleHeight { get; set; } = -1;
    }

    /// <summary>In Unity an Outline derives from Shadow : BaseMeshEffect; here it only holds its colour and distance.</summary>
    public class Outline : Behaviour
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
    }
}
