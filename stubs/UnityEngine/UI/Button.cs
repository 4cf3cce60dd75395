// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Button. A tap reaches it as a
// pointer click (the host calls OnPointerClick), which invokes onClick while the button is active
// and interactable.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (!IsActive() || !IsInteractable())
				return;
			onClick.Invoke();
		}
	}
}
