// Part of the headless stand-in for the Unity engine: missing art. A prefab that no file provides
// loads as a blank placeholder GameObject. A placeholder, and every object under it (and their
// clones), answers Transform.Find of a missing child with a new blank placeholder child of that name,
// and GetComponent / GetComponentInChildren of a missing concrete component type by adding it.
// Objects the code itself makes behave as in Unity (a missing child or component is null).
using System;

namespace UnityEngine
{
	internal static class Placeholders
	{
		internal static bool IsPlaceholder(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parentTransform)
				if (t.owner.placeholder) return true;
			return false;
		}

		/// <summary>Whether a look-up of this missing component type is answered by adding it.</summary>
		internal static bool Answers(GameObject go, Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface || type.ContainsGenericParameters) return false;
			if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour) || type == typeof(Transform)) return false;
			return IsPlaceholder(go);
		}

		/// <summary>A blank placeholder GameObject (an asset when it stands for a prefab).</summary>
		internal static GameObject Make(string name, bool asset)
		{
			GameObject go = new GameObject(name, asset, true);
			go.placeholder = true;
			return go;
		}

		internal static Transform MakeChild(Transform parent, string name)
		{
			GameObject child = Make(name, parent.owner.isAsset);
			child.transform.SetParent(parent, false);
			return child.transform;
		}
	}
}
