// Part of the headless stand-in for the Unity engine: UnityEngine.EventSystems.UIBehaviour, the
// base of the UI components.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive() { return enabled && gameObject.activeInHierarchy; }
	}
}
