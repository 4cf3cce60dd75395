// Part of the headless stand-in for the Unity engine: UnityEngine.Behaviour.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}
}
