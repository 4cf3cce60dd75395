// Part of the headless stand-in for the Unity engine: UnityEngine.EventSystems.RaycastResult.
namespace UnityEngine.EventSystems
{
	public struct RaycastResult
	{
		public GameObject gameObject { get; set; }
	}
}
