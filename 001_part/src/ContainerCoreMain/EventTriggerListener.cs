/*
 * Forwards pointer-up and begin-drag events to the OnUp and OnBeginDragging delegates with the
 * object and event data; Get reuses any existing listener, so handlers from different callers
 * share one set of delegates.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace ContainerCoreMain {
	/// <summary>
	/// An EventTrigger that hands pointer-up and begin-drag to plain delegates with the object.
	/// </summary>
	public class EventTriggerListener : EventTrigger {
		public delegate void VoidDelegate(GameObject go, PointerEventData eventData);

		public VoidDelegate OnUp;
		public VoidDelegate OnBeginDragging;

		public static EventTriggerListener Get(GameObject go) {
			return go.GetOrAddComponent<EventTriggerListener>();
		}

		public override void OnPointerUp(PointerEventData eventData) {
			// The base call still runs the trigger's own configured entries first.
			base.OnPointerUp(eventData);
			if (OnUp != null) OnUp(gameObject, eventData);
		}

		public override void OnBeginDrag(PointerEventData eventData) {
			base.OnBeginDrag(eventData);
			if (OnBeginDragging != null) OnBeginDragging(gameObject, eventData);
		}
	}
}
