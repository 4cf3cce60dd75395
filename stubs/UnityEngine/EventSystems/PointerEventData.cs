// Part of the headless stand-in for the Unity engine: UnityEngine.EventSystems.PointerEventData.
// The host fills it in for a tap, press, drag or release; the fields are plain state.
namespace UnityEngine.EventSystems
{
	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public Vector2 pressPosition { get; set; }
		public GameObject pointerEnter { get; set; }
		public GameObject pointerPress { get; set; }
		public bool dragging { get; set; }
		public int clickCount { get; set; }
	}
}
