// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Mask. Nothing is clipped here;
// the component only marks its object.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Mask : UIBehaviour
	{
	}
}
