// Stand-in for UnityEngine.Mesh, MeshFilter, Renderer and MeshRenderer: they hold their data; nothing is drawn.
namespace UnityEngine
{
    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];

        /// <summary>Nothing reads bounds here, so none are kept.</summary>
        public void RecalculateBounds() { }

        /// <summary>Nothing reads normals here, so none are kept.</summary>
        public void RecalculateNormals() { }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class MeshRenderer : Renderer { }
}
