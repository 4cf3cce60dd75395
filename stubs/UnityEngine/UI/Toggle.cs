// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Toggle. Setting isOn to a new
// value raises onValueChanged; a tap (OnPointerClick) flips it while it is active and interactable.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Toggle : Selectable, IPointerClickHandler
	{
		public class ToggleEvent : UnityEvent<bool> { }

		bool on;

		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

		public bool isOn
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				onValueChanged.Invoke(on);
			}
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (!IsActive() || !IsInteractable())
				return;
			isOn = !isOn;
		}
	}
}
