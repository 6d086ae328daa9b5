using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace ContainerCoreMain {
	/// <summary>
	/// A popup panel on a canvas: a mask layer behind a container of buttons, a close button and an
	/// AudioSource for click sounds. Open shows it, Close closes and destroys it.
	/// </summary>
	public class BasePanel : MonoBehaviour {
		/// <summary>Seconds the container takes to grow to full size when the panel opens.</summary>
		public float openTime = 0.2f;

		protected Transform mOrigin;
		protected RectTransform maskLayer;
		protected RectTransform container;
		protected Image closeBtn;

		/// <summary>
		/// Shows the panel: the mask at once, the container growing from the origin (or from where it
		/// stands) to full size in its place.
		/// </summary>
		public IEnumerator Open(Transform origin) {
			gameObject.SetActive(true);
			if (maskLayer)
				maskLayer.gameObject.SetActive(true);
			if (!container)
				yield break;
			var to = container.localPosition;
			var from = origin && container.parent ? container.parent.InverseTransformPoint(origin.position) : to;
			for (float t = 0; t < openTime; t += Time.deltaTime) {
				var k = t / openTime;
				container.localScale = Vector3.one * Mathf.Lerp(0.2f, 1f, k);
				container.localPosition = Vector3.Lerp(from, to, k);
				yield return null;
			}
			container.localScale = Vector3.one;
			container.localPosition = to;
		}

		/// <summary>
		/// Closes the panel and destroys it with its children.
		/// </summary>
		public void Close() {
			if (this)
				Destroy(gameObject);
		}

		/// <summary>
		/// Plays the clip Resources/&lt;clipName&gt; on the panel's AudioSource.
		/// </summary>
		public void PlaySound(string clipName) {
			var source = this.GetOrAddComponent<AudioSource>();
			source.clip = Resources.Load<AudioClip>(clipName);
			source.Play();
		}
	}
}
