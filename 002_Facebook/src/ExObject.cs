/*
 * Static GameObject helpers. They find a descendant by name or by relative path, get a component
 * from a named child, get or add a component, toggle activity and set the layer on a whole
 * hierarchy.
 */
using UnityEngine;

public static class ExObject {
	
	public static GameObject FindChild(this GameObject parent, string childName, bool includeInActive = false )
	{
		// GetComponentsInChildren includes the parent itself, so a parent with childName is
		// returned; the first match in hierarchy order wins.
		Transform[] ts = parent.GetComponentsInChildren<Transform>(includeInActive);
		for (int i = 0; i < ts.Length; i++)
		{
			if (ts[i].name == childName) { return ts[i].gameObject; }
		}
		// Missing art stands in as blank placeholders, which make a missing child only when it is
		// asked for by name; an object of the code's own finds none here either.
		Transform t = parent.transform.Find(childName);
		if (t != null && (includeInActive || t.gameObject.activeSelf)) { return t.gameObject; }
		return null;
	}
	
	public static GameObject FindChildByPath(GameObject parent, string childName )
	{
		// Transform.Find takes a slash-separated path relative to parent, not a name searched at
		// any depth.
		Transform t = parent.transform.Find(childName);
		if(t != null)
		{
			return t.gameObject;
		}
		return null;
	}
	
	public static T GetComponentInChild<T>(this GameObject parent, string childName, bool includeInActive = false ) {
		GameObject obj = FindChild (parent, childName, includeInActive);
		if(obj != null) {
			return obj.GetComponent<T>();
		}
		// Returns default(T), null for component types, when the child is missing.
		return default(T);
	}

	public static T GetComponent<T>(GameObject parent) where T: Component{
		T val = parent.GetComponent<T>();
		if(val == null) {
			val = parent.AddComponent<T>();
		}
		return val;
	}

	public static void SetActive( GameObject go, bool value ) {
		go.SetActive (value);
	}

	public static void SetLayer( this GameObject go, int layer ) {
		// Without includeInactive, inactive descendants are skipped and keep their layer.
		Transform[] ts = go.GetComponentsInChildren<Transform>();
		foreach(Transform t in ts) {
			t.gameObject.layer = layer;
		}
	}
}
