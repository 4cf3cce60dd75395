// Part of the headless stand-in for the Unity engine: BoxCollider. There is no physics scene; it
// keeps its shape.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		public Vector3 center { get; set; }
	}
}
