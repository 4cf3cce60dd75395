// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Selectable, the base of the
// controls that can be made non-interactable.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;

		public virtual bool IsInteractable() { return interactable; }
	}
}
