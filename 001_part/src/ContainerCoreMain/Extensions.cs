using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

namespace ContainerCoreMain {
	/// <summary>
	/// Helpers shared by the parts.
	/// </summary>
	public static class Extensions {
		public static T GetOrAddComponent<T>(this GameObject go) where T : Component {
			var c = go.GetComponent<T>();
			return c != null ? c : go.AddComponent<T>();
		}

		public static T GetOrAddComponent<T>(this Component component) where T : Component {
			return component.gameObject.GetOrAddComponent<T>();
		}

		/// <summary>
		/// Runs the handler when a pointer is lifted over the object.
		/// </summary>
		public static void OnUpClick(this GameObject go, EventTriggerListener.VoidDelegate handler) {
			EventTriggerListener.Get(go).OnUp += handler;
		}

		public static bool IsNotEmpty<T>(this ICollection<T> collection) {
			return collection != null && collection.Count > 0;
		}

		/// <summary>
		/// True when all four world corners are on the screen as seen by the camera.
		/// </summary>
		public static bool IsFullyVisibleFrom(this RectTransform rectTransform, Camera camera) {
			var screen = new Rect(0, 0, Screen.width, Screen.height);
			var corners = new Vector3[4];
			rectTransform.GetWorldCorners(corners);
			foreach (var corner in corners) {
				var point = camera != null ? camera.WorldToScreenPoint(corner) : corner;
				if (point.x < screen.xMin || point.x > screen.xMax || point.y < screen.yMin || point.y > screen.yMax)
					return false;
			}
			return true;
		}

		/// <summary>
		/// The textures among the loaded objects, in order.
		/// </summary>
		public static Texture2D[] ToTextureArray(this List<Object> objects) {
			return objects == null ? new Texture2D[0] : objects.OfType<Texture2D>().ToArray();
		}

		/// <summary>
		/// A new width x height texture showing the atlas rectangle (pixels, origin bottom left), sampled at each pixel's centre.
		/// </summary>
		public static Texture2D CreateTextureFromAtlas(this Texture2D atlas, Rect rect, int width, int height) {
			var texture = new Texture2D(width, height);
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					var u = rect.x + (x + 0.5f) * rect.width / width;
					var v = rect.y + (y + 0.5f) * rect.height / height;
					texture.SetPixel(x, y, atlas.GetPixel(Mathf.FloorToInt(u), Mathf.FloorToInt(v)));
				}
			}
			texture.Apply();
			return texture;
		}

		/// <summary>
		/// The transform at a path such as "Root/Child/Leaf": the root object, then the path below it.
		/// </summary>
		public static Transform FindByHierarchyPath(this string path) {
			var parts = path.Trim('/').Split(new[] { '/' }, 2);
			var root = GameObject.Find(parts[0]);
			if (root == null) return null;
			return parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
		}

		/// <summary>
		/// The largest rectangle of the texture's aspect inside a width x height area, keeping padding free on every side; center puts it in the middle, else at (padding, padding).
		/// </summary>
		public static Rect BestFit(this Texture texture, float width, float height, float padding, bool center) {
			float w = Mathf.Max(0, width - 2 * padding), h = Mathf.Max(0, height - 2 * padding);
			float scale = Mathf.Min(w / texture.width, h / texture.height);
			float fitWidth = texture.width * scale, fitHeight = texture.height * scale;
			return center ? new Rect((width - fitWidth) / 2, (height - fitHeight) / 2, fitWidth, fitHeight) : new Rect(padding, padding, fitWidth, fitHeight);
		}
	}
}
