// Part of the headless stand-in for the Unity engine: UnityEngine.RaycastHit (filled by Physics.Raycast from the host's pointer target).
namespace UnityEngine
{
	public struct RaycastHit
	{
		internal Transform hitTransform;

		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Transform transform { get { return hitTransform; } }
	}
}
