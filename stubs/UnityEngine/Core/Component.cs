// Part of the headless stand-in for the Unity engine: UnityEngine.Component.
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner == null ? null : owner.transform; } }
	}
}
