using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace ContainerCoreMain
{
    /// <summary>
    /// Helpers shared by the parts.
    /// </summary>
    public static class Extensions
    {
        public static T GetOrAddComponent<T>(this GameObject go) where T : Component
        {
            var c = go.GetComponent<T>();
            return c != null ? c : go.AddComponent<T>();
        }

        public static T GetOrAddComponent<T>(this Component component) where T : Component
        {
            return component.gameObject.GetOrAddComponent<T>();
        }

        /// <summary>
        /// Runs the handler when a pointer is lifted over the object.
        /// </summary>
        public static void OnUpClick(this GameObject go, EventTriggerListener.VoidDelegate handler)
        {
            EventTriggerListener.Get(go).OnUp += handler;
        }

        public static bool IsNotEmpty<T>(this ICollection<T> collection)
        {
            return collection != null && collection.Count > 0;
        }

        /// <summary>
        /// True when all four world corners are on the screen as seen by the camera.
        /// </summary>
        public static bool IsFullyVisibleFrom(this RectTransform rectTransform, Camera camera)
        {
            var screen = new Rect(0, 0, Screen.width, Screen.height);
            var corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            foreach (var corner in corners)
            {
                var point = camera != null ? camera.WorldToScreenPoint(corner) : corner;
                if (point.x < screen.xMin || point.x > screen.xMax || point.y < screen.yMin || point.y > screen.yMax)
                    return false;
            }
            return true;
        }
    }
}
