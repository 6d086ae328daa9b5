// Stand-in for UnityEngine's Light and LineRenderer: they hold their colours and strengths; nothing is lit or drawn.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float shadowStrength { get; set; } = 1f;
    }

    /// <summary>In Unity a Renderer; here only its start and end colours.</summary>
    public class LineRenderer : Component
    {
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
    }
}
