// Stand-in for UnityEngine.Camera (orthographic projection only) and Canvas.
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); }
        }

        /// <summary>
        /// This ignores the camera's rotation and viewport rect, both of which Unity's conversion
        /// takes into account.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var p = transform.position;
            return new Vector3(p.x + (position.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect,
                p.y + (position.y / Screen.height - 0.5f) * 2f * orthographicSize, p.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var p = transform.position;
            return new Vector3(((position.x - p.x) / (2f * orthographicSize * aspect) + 0.5f) * Screen.width,
                ((position.y - p.y) / (2f * orthographicSize) + 0.5f) * Screen.height, position.z - p.z);
        }
    }

    public partial class Canvas : Behaviour { }
}
