// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Slider. The value stays within
// minValue..maxValue; a change of value raises onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }

		float min;
		float max = 1f;
		float current;

		public SliderEvent onValueChanged { get; set; } = new SliderEvent();

		public float minValue { get { return min; } set { min = value; Set(current); } }
		public float maxValue { get { return max; } set { max = value; Set(current); } }
		public virtual float value { get { return current; } set { Set(value); } }

		void Set(float input)
		{
			float next = Mathf.Clamp(input, min, max);
			if (next == current)
				return;
			current = next;
			onValueChanged.Invoke(current);
		}
	}
}
