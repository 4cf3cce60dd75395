// Part of the headless stand-in for the Unity engine: Canvas and CanvasGroup. Nothing is laid out or
// drawn; they keep their settings.
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }
		public float planeDistance { get; set; } = 100f;

		// There is no layout pass to bring up to date.
		public static void ForceUpdateCanvases() { }
	}

	public class CanvasGroup : Behaviour
	{
		float groupAlpha = 1f;

		public float alpha { get { return groupAlpha; } set { groupAlpha = Mathf.Clamp01(value); } }
		public bool blocksRaycasts { get; set; } = true;
	}
}
