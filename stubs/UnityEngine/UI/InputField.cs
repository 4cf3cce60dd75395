// Part of the headless stand-in for the Unity engine: UnityEngine.UI.InputField. The host types into
// it as a player would, in Unity's order: ActivateInputField, text (raising onValueChanged), then
// DeactivateInputField, which ends the edit and raises onEndEdit.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
		public class OnChangeEvent : UnityEvent<string> { }
		public class SubmitEvent : UnityEvent<string> { }

		string current = "";
		bool focused;

		public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
		public bool readOnly { get; set; }

		public string text
		{
			get { return current; }
			set
			{
				string next = value ?? "";
				if (next == current)
					return;
				current = next;
				onValueChanged.Invoke(current);
			}
		}

		public void ActivateInputField() { focused = true; }

		public void DeactivateInputField()
		{
			if (!focused)
				return;
			focused = false;
			onEndEdit.Invoke(current);
		}
	}
}
