// Part of the headless stand-in for the Unity engine: UnityEngine.EventSystems.EventSystem. There is
// no renderer to hit-test against: the host's input names the object under the pointer
// (Host.PointerTarget), and the raycasts report that object.
using System.Collections.Generic;
using UnityEngine.Headless;

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		static EventSystem live;

		// The live EventSystem of the scene, or a new one when the scene has none.
		public static EventSystem current
		{
			get
			{
				if (live == null)
					live = Object.FindObjectOfType<EventSystem>();
				if (live == null)
					live = new GameObject("EventSystem").AddComponent<EventSystem>();
				return live;
			}
			set { live = value; }
		}

		public int pixelDragThreshold = 10;

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			GameObject target = Host.PointerTarget;
			if (target != null)
				raycastResults.Add(new RaycastResult { gameObject = target });
		}

		public bool IsPointerOverGameObject() { return Host.PointerTarget != null; }
		public bool IsPointerOverGameObject(int pointerId) { return Host.PointerTarget != null; }
	}
}
