// Part of the headless stand-in for the Unity engine: UnityEngine.Collider (base of the colliders; it collides nothing).
namespace UnityEngine
{
	public class Collider : Component
	{
		bool isEnabled = true;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}
}
