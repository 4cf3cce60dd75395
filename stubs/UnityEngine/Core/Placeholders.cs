// Part of the headless stand-in for the Unity engine: missing art. A prefab that no file provides
// loads as a blank placeholder GameObject. A placeholder, and every object under it (and their
// clones), answers Transform.Find of a missing child with a new blank placeholder child of that name,
// and GetComponent / GetComponentInChildren of a missing concrete component type by adding it.
// Objects the code itself makes behave as in Unity (a missing child or component is null). Where the
// code counts or indexes a prefab's children, a skeleton file names them (Resources, Grow).
using System;
using System.Collections.Generic;
using System.Reflection;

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
			// As in Unity, an object that shows a UI Text holds no other Graphic (e.g. a TextMeshPro).
			if (typeof(UI.Graphic).IsAssignableFrom(type) && go.FindComponent(typeof(UI.Text)) != null) return false;
			return IsPlaceholder(go);
		}

		/// <summary>A blank placeholder GameObject (an asset when it stands for a prefab).</summary>
		internal static GameObject Make(string name, bool asset)
		{
			GameObject go = new GameObject(name, asset, true);
			go.placeholder = true;
			return go;
		}

		/// <summary>Gives a placeholder prefab the children a skeleton file lists: one name a line, nested by leading tabs, "Name (inactive)" for one that starts inactive, "Name [Text]" for one with that component (a type's name),
		/// "Name [ImageColors {json}]" for one with a component whose serialized fields the prefab sets (JsonUtility's form, where a field that refers to an
		/// object of the prefab names it: "touchEvent": "Object_Touch"), "[Type {json}]" alone for a component of the object the line is nested in (the prefab
		/// itself at the top), "Name @ x y z" for one at that local position (where the code measures where things are); # starts a comment line.</summary>
		internal static void Grow(GameObject root, string[] lines)
		{
			List<Transform> chain = new List<Transform> { root.transform };
			List<KeyValuePair<Component, string>> values = new List<KeyValuePair<Component, string>>();
			foreach (string line in lines)
			{
				string name = line.Trim();
				if (name.Length == 0 || name.StartsWith("#")) continue;
				int depth = Math.Min(line.Length - line.TrimStart('\t').Length, chain.Count - 1);
				chain.RemoveRange(depth + 1, chain.Count - depth - 1);
				bool inactive = name.EndsWith(" (inactive)");
				if (inactive) name = name.Substring(0, name.Length - 11);
				int bracket = name.StartsWith("[") ? -1 : name.EndsWith("]") ? name.IndexOf(" [") : -1;
				string[] at = (bracket < 0 ? name : name.Substring(0, bracket)).Split(" @ ");
				Transform child = name.StartsWith("[") ? chain[depth] : MakeChild(chain[depth], at[0]);
				if (at.Length > 1)
				{
					float[] xyz = Array.ConvertAll(at[1].Split(' ', StringSplitOptions.RemoveEmptyEntries), v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
					child.localPosition = new Vector3(xyz[0], xyz[1], xyz[2]);
				}
				string component = name.StartsWith("[") ? name.Substring(1, name.Length - 2) : bracket < 0 ? null : name.Substring(bracket + 2, name.Length - bracket - 3);
				int json = component == null ? -1 : component.IndexOf(" {");
				Component added = component == null ? null : child.gameObject.AddComponent(ComponentType(json < 0 ? component : component.Substring(0, json)));
				if (json >= 0) values.Add(new KeyValuePair<Component, string>(added, component.Substring(json + 1)));
				if (inactive) child.gameObject.SetActive(false);
				if (child != chain[depth]) chain.Add(child);
			}
			// The values last, so that they may name any object of the prefab.
			JsonUtility.References = (name, type) =>
			{
				Transform found = root.name == name ? root.transform : FindBelow(root.transform, name);
				if (found == null) throw new ArgumentException("no object " + name + " in the skeleton of " + root.name);
				return type == typeof(GameObject) || type == typeof(Object) ? found.owner : found.owner.GetComponent(type);
			};
			try
			{
				foreach (KeyValuePair<Component, string> value in values)
					JsonUtility.FromJsonOverwrite(value.Value, value.Key);
			}
			finally
			{
				JsonUtility.References = null;
			}
		}

		/// <summary>The component type of that name (e.g. Text, or UnityEngine.UI.Text): the engine's first, then the other loaded assemblies'.</summary>
		static Type ComponentType(string name)
		{
			List<System.Reflection.Assembly> assemblies = new List<System.Reflection.Assembly> { typeof(Component).Assembly };
			assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
			foreach (System.Reflection.Assembly assembly in assemblies)
				foreach (Type type in assembly.GetTypes())
					if ((type.Name == name || type.FullName == name) && typeof(Component).IsAssignableFrom(type)) return type;
			throw new ArgumentException("no component type " + name);
		}

		/// <summary>A script added to missing art refers to missing art: its serialized GameObject fields left null get a blank placeholder (the prefab's effect or child it named).</summary>
		internal static Component Referencing(Component c)
		{
			for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.FieldType != typeof(GameObject) || f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && f.GetValue(c) == null) f.SetValue(c, Make(f.Name, true));
				}
			}
			return c;
		}

		/// <summary>The first placeholder under an object (depth first; inactive ones only when asked), or null.</summary>
		internal static GameObject Below(GameObject go, bool includeInactive)
		{
			foreach (Transform child in go.transform.children)
			{
				if (!includeInactive && !child.owner.activeSelf) continue;
				if (child.owner.placeholder) return child.owner;
				GameObject found = Below(child.owner, includeInactive);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>The first descendant of that name (depth first, inactive ones too), or a new placeholder child of that name.</summary>
		internal static Transform Descendant(Transform parent, string name)
		{
			return FindBelow(parent, name) ?? MakeChild(parent, name);
		}

		static Transform FindBelow(Transform t, string name)
		{
			foreach (Transform child in t.children)
			{
				if (child.owner.name == name) return child;
				Transform found = FindBelow(child, name);
				if (found != null) return found;
			}
			return null;
		}

		internal static Transform MakeChild(Transform parent, string name)
		{
			GameObject child = Make(name, parent.owner.isAsset);
			child.transform.SetParent(parent, false);
			return child.transform;
		}
	}
}
