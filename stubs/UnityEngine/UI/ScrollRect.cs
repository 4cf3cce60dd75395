// Part of the headless stand-in for the Unity engine: UnityEngine.UI.ScrollRect. It keeps its
// content and vertical normalized position (0..1, 1 = top as in Unity); a drag moves the content by
// the pointer's delta along the enabled axes. There is no view to measure, so the normalized
// position does not follow the content's position. A placeholder scroll view's content is its Content child.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		float verticalPosition = 1f;
		bool dragging;

		RectTransform contentRect;

		// A scroll view of missing art (a placeholder) has its content in the child named Content, found or made.
		public RectTransform content
		{
			get
			{
				if (contentRect == null && Placeholders.IsPlaceholder(gameObject))
					contentRect = (RectTransform)Placeholders.Descendant(transform, "Content");
				return contentRect;
			}
			set { contentRect = value; }
		}
		public bool horizontal { get; set; } = true;
		public bool vertical { get; set; } = true;

		public float verticalNormalizedPosition { get { return verticalPosition; } set { verticalPosition = Mathf.Clamp01(value); } }

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (IsActive())
				dragging = true;
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!dragging || !IsActive() || content == null)
				return;
			Vector2 delta = eventData.delta;
			Vector3 position = content.localPosition;
			if (horizontal)
				position.x += delta.x;
			if (vertical)
				position.y += delta.y;
			content.localPosition = position;
		}

		public virtual void OnEndDrag(PointerEventData eventData) { dragging = false; }
	}
}
