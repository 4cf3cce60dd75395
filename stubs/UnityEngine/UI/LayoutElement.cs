// Part of the headless stand-in for the Unity engine: UnityEngine.UI.LayoutElement. It keeps its
// sizes (-1 means unset, as in Unity); there is no layout pass.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class LayoutElement : UIBehaviour
	{
		public float minWidth { get; set; } = -1f;
		public float preferredWidth { get; set; } = -1f;
		public float preferredHeight { get; set; } = -1f;
	}
}
