// Part of the headless stand-in for the Unity engine: UnityEngine.MonoBehaviour.
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
	}
}
