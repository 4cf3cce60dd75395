// Part of the headless stand-in for the Unity engine: UnityEngine.Gizmos. Gizmos are editor drawing;
// nothing is drawn here.
namespace UnityEngine
{
	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;

		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
